#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Ag = Cyretix.As.Oib.SiplacePro.Contracts;
    using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;

    /// <summary>
    /// Class for Carrier using a Fiducial Shape.
    /// </summary>
    [Serializable]
    public sealed class FidShapeGroupCarrier : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region LocalVariables [ private ]

        /// <summary>
        /// The initial values match the DefaultValue attributes on the properties and stay in
        /// effect until data is loaded.
        /// </summary>
        private double _fieldDiameter = 300;
        private double _fieldDiameterTol = 0.5;
        private int _fieldNumberOfEdges = 3;
        private double _fieldStartingAngle;

        #endregion

        #region Serialization [ void IDeserializationCallback.OnDeserialization() ]
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set before the cache is touched. Deserialization uses the
            // session that is initializing at that moment.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are re-registered after deserialization. With no initializing
            // session, cache registration is skipped, but parents are still restored.
            if ((null != _session) && IsResourceObject)
            { _session.ObjectCache.AddStaticNonServer(OID_Long, this); }
            // Parents are restored after the cache step, so the parent links are set last.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors [ public+internal]

        /*******************************************************

         * WARNING - THIS CONSTRUCTOR IS OBSOLETE!
         * It is necessary if connecting to more than one SPI adapter but
         * we still wanted to keep the constructor with no arguments.
         * **Please use FidShapeGroupCarrier(ProxyArch.Session session) if you are
         * connecting to more than one SPI adapter.
         *
         * *****************************************************/
        /// <summary>
        /// Standard override of Proxy.Architecture.BaseClasses.ObjectBase constructor.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter." +
                         " Please use FidShapeGroupCarrier(ProxyArch.Session session) if you are connecting to" +
                         " more than one adapter.")]
        public FidShapeGroupCarrier()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier()");
            var retryCount = 0;
            lock (LockObject)
            {
                // If the retry limit is reached without success, the constructor returns normally
                // with an object that has not been loaded.
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount); }
                        else
                        {
                            var data = null as Ag.Data.Business.Objects.FidShapeGroupCarrier;
                            // The server creates the object and returns its data. This constructor
                            // does not set a parent.
                            data  = (GetChannel().Create());
                            LoadData(data);
                        
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance); }
                    catch (System.Net.Sockets.SocketException se)
                    { ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance); }
                    catch (System.Exception ex)
                    { Logger.DoLog("FidShapeGroupCarrier(): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
            }
        }

        /*******************************************************
         * Use this constructor when creating SiplacePro.Proxy Objects directly
         * for cases in which more than one SPI adapter will be connected to.
         * This is the only constructor that will work in this situation.
         *
         * If session is only going to connect to one SPI adapter just use the
         * constructor with no arguments FidShapeGroupCarrier().
         *******************************************************/
        /// <summary>
        /// Standard override of Proxy.Architecture.BaseClasses.ObjectBase constructor.
        /// </summary>
        /// <param name="session">Session used to create objects when connecting to more than one adapter.</param>
        public FidShapeGroupCarrier(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier()");
            var retryCount = 0;
            lock (LockObject)
            {
                // Retries happen in the same way as in the parameterless constructor. If every
                // attempt fails, the object is returned unloaded and without error.
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount); }
                        else
                        {
                            var data = null as Ag.Data.Business.Objects.FidShapeGroupCarrier;
                            data  = (GetChannel().Create());

                            LoadData(data);
                        
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance); }
                    catch (System.Net.Sockets.SocketException se)
                    { ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance); }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("FidShapeGroupCarrier(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This constructor and the one below differ only in SetParent's second argument and in
        /// setting _aid. The parent is set before loading, and the sub-object cache entry is added
        /// after.
        /// </summary>
        internal FidShapeGroupCarrier(Ag.Data.Business.Objects.FidShapeGroupCarrier data, IObject parent, Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal FidShapeGroupCarrier(Ag.Data.Business.Objects.FidShapeGroupCarrier data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so it is not yet set while the data loads.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal FidShapeGroupCarrier(IObject parent, ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FidShapeGroupCarrier);
            if (null != notificationCreate.NotificationUpdate)
            { ProcessUpdateNotification(notificationCreate.NotificationUpdate); }
            // No LoadData runs here. Fields keep their defaults (300, 0.5, 3, 0) unless update
            // packets in the notification set them, and the object is still marked loaded.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal FidShapeGroupCarrier(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FidShapeGroupCarrier);
            _aid = aid;
            // The object is marked loaded with default field values and no server data. A later
            // Reload on a resource object would not replace them.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Internal methods [internal]

        internal override void LoadDataFromBase(Ag.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored silently, and the object keeps its current values.
            if (data as Ag.Data.Business.Objects.FidShapeGroupCarrier != null)
            { LoadData(data as Ag.Data.Business.Objects.FidShapeGroupCarrier); }
        }

        internal void LoadData(Ag.Data.Business.Objects.FidShapeGroupCarrier data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. Reload still
                // makes the server call, but the data it returns is dropped here.
                if (IsLoaded && IsResourceObject)
                { return; }

                Logger.DoLog("Loading FidShapeGroupCarrier with OID: {0}", data.OID_Long);

                // IsLoaded stays false until the final line of the load. If any step below throws,
                // the object is left not loaded, so a later LoadData will run in full again, even
                // for a resource object.
                IsLoaded = false;
                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped OID before SetOid runs. A negative OID with no entry is kept unchanged,
                // so this object is registered under that value.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                { data.OID_Long = SessionInstance.MapOids[data.OID_Long]; }

                SetOid(data.OID_Long);
                base.LoadData(data);
                // The object goes into the cache before its fields are copied, so a lookup from
                // inside base.LoadData or the cache sees the old field values.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldDiameter = data.Diameter;
                _fieldDiameterTol = data.DiameterTol;
                _fieldNumberOfEdges = data.NumberOfEdges;
                _fieldStartingAngle = data.StartingAngle;
                // Resource objects are added to the static cache as well as the newly-created
                // cache. Other objects appear only in the newly-created cache.
                if (IsResourceObject)
                { SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this); }

                UpdateObjectType(ObjectType.FidShapeGroupCarrier);

                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Public methods [public]

        /// <summary>
        /// Refreshes object from Server.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier.Reload()");
            var retryCount = 0;
            lock (LockObject)
            {
                // If the retries run out, Reload returns with the old values and no exception.
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount); }
                        else
                        {
                            // The server is asked for the current data by OID, parent id and
                            // server object id. The loading itself happens in LoadData, including
                            // its resource-object early return.
                            Ag.Data.Business.Objects.FidShapeGroupCarrier data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance); }
                    catch (System.Net.Sockets.SocketException se)
                    { ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance); }
                    catch (System.Exception ex)
                    { Logger.DoLog("FidShapeGroupCarrier.Reload(): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
            }
        }

        /// <summary>
        /// Diameter of the carrier.
        /// </summary>
        [RangeValue(0, 99999)]
        [DefaultValue(300)]
        [Documentation("Diameter of the carrier.")]
        [Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double Diameter
        {
            get
            { return _fieldDiameter; }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting NaN
                // over NaN, or -0.0 over 0.0, therefore returns here with no server call and no
                // transaction.
                if (_fieldDiameter.Equals(value))
                { return; }

                // The transaction scope wraps the whole retry loop, so all attempts belong to one
                // transaction.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    // The lock is held across remote calls and retries. Other threads that use
                    // this object's LockObject wait for the full retry sequence.
                    lock (LockObject)
                    {
                        // retryCount only advances inside the ReliableChannelHelper calls, which take
                        // it by ref. Every path that does not break must go through one of them,
                        // or the loop never ends.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is marked dead and the session is not
                                // initializing, no call is made. The helper is used to probe the
                                // service and advance retryCount instead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount); }
                                else
                                {
                                    // Order matters here. The server is updated first, then the
                                    // old value is logged for rollback, then the local field is
                                    // changed. If the server call throws, neither the rollback log
                                    // nor the field has been touched. RollbackManager.Set must run
                                    // before the assignment, or it would record the new value as
                                    // the old one.
                                    GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDiameter, PropertyId.FidShapeGroupCarrier_Diameter, this);
                                    _fieldDiameter = value;

                                    // A successful call marks the whole session's service as alive
                                    // again, not only this object.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance); }
                            catch (System.Net.Sockets.SocketException se)
                            { ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance); }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("FidShapeGroupCarrier:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // This line is reached after a successful call, or once retryCount reaches
                    // MaxNumberOfRetryAttempts without one. In the second case the field and the
                    // rollback log are unchanged. Exceptions other than the two communication
                    // types skip this line and leave the scope uncommitted.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Diameter tolerance as +/- value
        /// </summary>
        [RangeValue(0, 9999)]
        [DefaultValue(0.5)]
        [Documentation("Diameter tolerance as +/- value")]
        [Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double DiameterTol
        {
            get
            { return _fieldDiameterTol; }
            set
            {
                // Same Equals rule as Diameter: NaN over NaN and -0.0 over 0.0 cause no server
                // call.
                if (_fieldDiameterTol.Equals(value))
                { return; }

                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount); }
                                else
                                {
                                    // The server is updated first, then the old tolerance is
                                    // logged for rollback, then the field changes. If the server
                                    // call fails, local state is unchanged.
                                    GetChannel().set_DiameterTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldDiameterTol, PropertyId.FidShapeGroupCarrier_DiameterTol, this);
                                    _fieldDiameterTol = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance); }
                            catch (System.Net.Sockets.SocketException se)
                            { ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance); }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("FidShapeGroupCarrier:double DiameterTol: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached also when the retries run out with no successful call. In that case
                    // nothing has changed.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Number of edges used for x/y position measurement
        /// </summary>
        [RangeValue(3, 10)]
        [DefaultValue(3)]
        [Documentation("Number of edges used for x/y position measurement")]
        [Model(true), PropertyStereoType(PropertyType.Primitive)]
        public int NumberOfEdges
        {
            get
            { return _fieldNumberOfEdges; }
            set
            {
                // int equality is exact, so any different value goes to the server. The setter
                // does not check the 3 to 10 range declared on the property.
                if (_fieldNumberOfEdges.Equals(value))
                { return; }

                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount); }
                                else
                                {
                                    // The server is updated first, then the old edge count is
                                    // logged for rollback, then the field changes.
                                    GetChannel().set_NumberOfEdges_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldNumberOfEdges, PropertyId.FidShapeGroupCarrier_NumberOfEdges, this);
                                    _fieldNumberOfEdges = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance); }
                            catch (System.Net.Sockets.SocketException se)
                            { ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance); }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("FidShapeGroupCarrier:int NumberOfEdges: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached also when the retries run out with no successful call. In that case
                    // nothing has changed.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Angle where the measuring is started.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Angle where the measuring is started.")]
        [Model(true), PropertyStereoType(PropertyType.Primitive)]
        public double StartingAngle
        {
            get
            { return _fieldStartingAngle; }
            set
            {
                // Same Equals rule as Diameter: NaN over NaN and -0.0 over 0.0 cause no server
                // call.
                if (_fieldStartingAngle.Equals(value))
                { return; }

                using (var ts = new TransactionScope(SessionInstance))
                {
                    var retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount); }
                                else
                                {
                                    // The server is updated first, then the old angle is logged
                                    // for rollback, then the field changes.
                                    GetChannel().set_StartingAngle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldStartingAngle, PropertyId.FidShapeGroupCarrier_StartingAngle, this);
                                    _fieldStartingAngle = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance); }
                            catch (System.Net.Sockets.SocketException se)
                            { ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance); }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("FidShapeGroupCarrier:double StartingAngle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached also when the retries run out with no successful call. In that case
                    // nothing has changed.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Called when the Parent Id changes.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier.OnUpdatedAssociation()");
            var retryCount = 0;
            lock (LockObject)
            {
                // Retries are the same as in the property setters, but there is no transaction
                // scope around this call.
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount); }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    { ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance); }
                    catch (System.Net.Sockets.SocketException se)
                    { ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance); }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("FidShapeGroupCarrier.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns service channel. Internal use only.
        /// </summary>
        private Ag.Service.Business.Objects.IFidShapeGroupCarrier GetChannel()
        { return SessionManager.GetChannel<Ag.Service.Business.Objects.IFidShapeGroupCarrier>("IFidShapeGroupCarrier", SessionInstance); }

        /// <summary>
        /// Returns service interface. Internal use only. For plugin / extensibility purposes only.
        /// </summary>
        object IProxy.GetProxy()
        { return GetChannel(); }

        #endregion

        #region Notifications [ public+internal ]

        internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            var nAid = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // A notification with no packets changes nothing.
            foreach (var notificationUpdatePacket in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which is passed with the new value to
                // SetVersionAndUpdate. Packets are applied in the order they arrive.
                var nVersion = notificationUpdatePacket.Version;
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.FidShapeGroupCarrier_Diameter:
                        // NewValue is unboxed with a direct cast. The packet must carry a boxed
                        // double; a boxed int or float throws InvalidCastException and stops the
                        // remaining packets in this notification.
                        SetVersionAndUpdate(PropertyId.FidShapeGroupCarrier_Diameter, nVersion, ref _fieldDiameter, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.FidShapeGroupCarrier_DiameterTol:
                        SetVersionAndUpdate(PropertyId.FidShapeGroupCarrier_DiameterTol, nVersion, ref _fieldDiameterTol, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.FidShapeGroupCarrier_NumberOfEdges:
                        // This unbox needs a boxed int. A boxed long or double throws
                        // InvalidCastException.
                        SetVersionAndUpdate(PropertyId.FidShapeGroupCarrier_NumberOfEdges, nVersion, ref _fieldNumberOfEdges, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.FidShapeGroupCarrier_StartingAngle:
                        SetVersionAndUpdate(PropertyId.FidShapeGroupCarrier_StartingAngle, nVersion, ref _fieldStartingAngle, (double)notificationUpdatePacket.NewValue);
                        break;
                    default:
                        // Property ids that are not one of the four fields go to the custom hook
                        // rather than being dropped.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        #endregion

        #region Find methods [public]

        /// <summary>
        /// Find server object given OID (and do not include child object in search).
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        { return FindObject((long)nOid); }

        /// <summary>
        /// Find server object given OID (and do not include child object in search).
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            // Only the entry line is conditional on debug logging. The result lines in finally are
            // always logged.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.FindObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            {
                // This runs even when the search throws. In that case foundObject is still null
                // and "did not find" is logged before the exception continues.
                if (foundObject != null)
                { Logger.DoLog("FidShapeGroupCarrier[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long); }
                else
                { Logger.DoLog("FidShapeGroupCarrier[{1}].FindObject({0}) did not find Object", nOid, OID_Long); }
            }
            return foundObject;
        }

        /// <summary>
        /// Find any object given OID (includes child objects in search).
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        { return FindObjectDeep((long)nOid); }

        /// <summary>
        /// Find any object given OID (includes child objects in search).
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            {
                if (foundObject != null)
                { Logger.DoLog("FidShapeGroupCarrier[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long); }
                else
                { Logger.DoLog("FidShapeGroupCarrier[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long); }
            }
            return foundObject;
        }

        /// <summary>
        /// Find all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Include objects which haven't been loaded.</param>
        /// <param name="nHierarchyLevel">Searching the respective object hierarchy level.</param>
        /// <param name="dictServerObjects">List which child objects should be inserted.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // This check is outside the try, so the finally block below never reads Count from a
            // null dictionary.
            if (dictServerObjects == null)
            { throw new ArgumentNullException("dictServerObjects"); }

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            { Logger.DoLog("FidShapeGroupCarrier[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count); }
        }

        /// <summary>
        /// Find all local child objects
        /// </summary>
        /// <param name="childObjects">List of child objects found.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list throws here before any child is searched.
            if (childObjects == null)
            { throw new ArgumentNullException("childObjects"); }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        /// <summary>
        /// Find local or remoted server object given OID (including any child servers in search).
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        { return FindServerObject((long)nServerObjectId); }

        /// <summary>
        /// Find local or remoted server object given OID (including any child servers in search).
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            {
                if (foundObject != null)
                { Logger.DoLog("FidShapeGroupCarrier[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long); }
                else
                { Logger.DoLog("FidShapeGroupCarrier[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long); }
            }
            return foundObject;
        }

        /// <summary>
        /// Verifies if the specified object is referenced by the current object in the object hierarchy.
        /// </summary>
        /// <param name="nOid">The object related to this object to check association for.</param>
        /// <returns>True if referenced, false if not.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        { return IsReferencedInHierarchy((long)nOid); }

        /// <summary>
        /// Verifies if the specified object is referenced by the current object in the object hierarchy.
        /// </summary>
        /// <param name="nOid">The object related to this object to check association for.</param>
        /// <returns>True if referenced, false if not.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            var bReturn = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting FidShapeGroupCarrier[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                bReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            { Logger.DoLog("FidShapeGroupCarrier[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long); }

            return bReturn;
        }

        #endregion

        #region Undo [ void IUndo.Undo() ]

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read. The property id in it chooses which
            // field is restored.
            var initialState = operation[0];
            var propertyId = initialState.Id;
            var value = initialState.Value;
            switch (propertyId)
            {
                case PropertyId.FidShapeGroupCarrier_Diameter:
                    // The log text is built whether or not logging is enabled.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDiameter + "] Orig Value = [" + value + "].", "Undo");
                    // The current value is kept before the field is overwritten, because the field
                    // is read again only for logging above.
                    object oldDiameter = _fieldDiameter;
                    // The stored value must be a boxed double. Any other boxed type throws
                    // InvalidCastException before the field changes.
                    _fieldDiameter = (double)value;
                    value = oldDiameter;
                    break;
                case PropertyId.FidShapeGroupCarrier_DiameterTol:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDiameterTol + "] Orig Value = [" + value + "].", "Undo");
                    object oldDiameterTol = _fieldDiameterTol;
                    _fieldDiameterTol = (double)value;
                    value = oldDiameterTol;
                    break;
                case PropertyId.FidShapeGroupCarrier_NumberOfEdges:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNumberOfEdges + "] Orig Value = [" + value + "].", "Undo");
                    object oldNumberOfEdges = _fieldNumberOfEdges;
                    // The stored value must be a boxed int. Any other boxed type throws
                    // InvalidCastException before the field changes.
                    _fieldNumberOfEdges = (int)value;
                    value = oldNumberOfEdges;
                    break;
                case PropertyId.FidShapeGroupCarrier_StartingAngle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStartingAngle + "] Orig Value = [" + value + "].", "Undo");
                    object oldStartingAngle = _fieldStartingAngle;
                    _fieldStartingAngle = (double)value;
                    value = oldStartingAngle;
                    break;
                default:
                    // Unknown property ids are passed to the custom undo hook.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }

        #endregion

        #region Internal Find methods [public]

        /// <summary>
        /// Find local server object given OID (not including any child objects in search).
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        { return InternalFindObject((long)nOid); }

        /// <summary>
        /// Find local server object given OID (not including any child objects in search).
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns at once, without searching children.
                if (OID_Long == nOid)
                { return this; }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        /// <summary>
        /// Find any local object given OID (includes child objects in search).
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        { return InternalFindObjectDeep((long)nOid); }

        /// <summary>
        /// Find any local object given OID (includes child objects in search).
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Self-match first; otherwise the deep search is delegated to the hook.
                if (OID_Long == nOid)
                { return this; }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        /// <summary>
        /// Find local server or local child server object given OID.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        { return InternalFindServerObject((long)nServerObjectId); }

        /// <summary>
        /// Find local server or local child server object given OID.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id to find.</param>
        /// <returns>Object if found; otherwise null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        /// <summary>
        /// Get local child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True only include loaded objects, false to include objects not loaded.</param>
        /// <param name="nHierarchyLevel">Searching the respective object hierarchy level.</param>
        /// <param name="dictServerObjects">List that child objects should be inserted into.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised by one before descending, so children see their parent's
                // level plus one. For example, a call with 0 passes 1. The caller's variable is
                // unchanged because the int is passed by value.
                nHierarchyLevel = nHierarchyLevel + 1;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        /// <summary>
        /// Find local child objects (not including child server).
        /// </summary>
        /// <param name="childObjects">List of child objects found.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                // Calling this twice with the same list adds the object twice.
                childObjects.Add((IObject)this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        /// <summary>
        /// Verifies if the specified object is referenced by the current object in the object hierarchy.
        /// </summary>
        /// <param name="nOid">The object related to this object to check association for.</param>
        /// <returns>True if referenced, false if not.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        { return InternalIsReferencedInHierarchy((long)nOid); }

        /// <summary>
        /// Verifies if the specified object is referenced by the current object in the object hierarchy.
        /// </summary>
        /// <param name="nOid">The object related to this object to check association for.</param>
        /// <returns>True if referenced, false if not.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object counts as referenced by itself.
                if (OID_Long == nOid)
                { return true; }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            { Logger.DoLog("FidShapeGroupCarrier.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        #endregion

    }
}
#pragma warning restore 1591

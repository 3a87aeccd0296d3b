using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

// ********************************************************************
// Do not edit contents of this file.
// This file is generated.
// ********************************************************************
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This object represents SPC parameters.
    /// </summary>
    [Serializable]
    public sealed class
        // Class
        ParameterSetSPC
        // Parent Class
         :  ProxyArch.BaseClasses.NonServerObjectBase,IDeserializationCallback,IProxy,IUndo
    {

        #region Declared Private Fields
        private ProxyBizTypes.SpcAlignInspectMode 
                                            _fieldSPCAlignInspectMode	;              // SPC align & Inspect mode
        private
                     int
                      _fieldSPCSampleRate	 = 1;              // SPC update frequency
        private ProxyBizTypes.SPCDataMode 
                                            _fieldSPCDataMode	 = ProxyBizTypes.SPCDataMode.Disk;              // SPC data mode
        private ProxyBizTypes.SpcDataOutputRate 
                                            _fieldOutputRate	 = ProxyBizTypes.SpcDataOutputRate.OnInspect;              // SpcDataoutput rate
        private
                     int
                      _fieldStartRateLimit	 ;              // Start rate limit
        private
                     int
                      _fieldStartRate	 = 1;              // Start rate
        #endregion Declared Private Fields

        #region Set DeserializationCallback Method
        /// <summary>
        /// Called after object has been deserialized into a new instance.
        /// Each object should implement this method to set SessionInstance and
        /// add itself to the ObjectCache, if it contains a unique OID.
        /// </summary>
        /// <param name="sender"></param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if ( _session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            SetParentsAfterDeserialization();
        }
        #endregion Set DeserializationCallback Method

        #region Backward Compatible Methods and Constructors

        #region Marked Obsolete Public Methods and Constructors

        #region Obsolete Constructors

        #region Constructor Create
        /// <summary>
        /// Creates a new instance of the ParameterSetSPC class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetSPC(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ParameterSetSPC()
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("ParameterSetSPC()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSPC()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                        }
                        // Exceptions received from the service will appear as FaultExceptions.
                        // Unhandled exceptions on the service are returned to client as a FaultException.
                        // Note that this exception must be sealed, at least in C#, to catch it.
                        // To be sure, also check for an ApplicationException.
                        catch (Exception ex)
                        {
                            Logger.DoLog("ParameterSetSPC(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion Constructor Create
        #endregion Obsolete Constructors

        #region Public Methods and Constructors

        #region New Constructors
        /// <summary>
        /// Creates a new instance of the ParameterSetSPC class.
        /// </summary>
        /// <param name="session">Session instance to which this object will be added.</param>
        public ParameterSetSPC(ProxyArch.Objects.Session session)
            :base( session )
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("ParameterSetSPC(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSPC()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                        }
                        // Exceptions received from the service will appear as FaultExceptions.
                        // Unhandled exceptions on the service are returned to client as a FaultException.
                        // Note that this exception must be sealed, at least in C#, to catch it.
                        // To be sure, also check for an ApplicationException.
                        catch (Exception ex)
                        {
                            Logger.DoLog("ParameterSetSPC(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion New Constructors
        #endregion Public Methods and Constructors

        #region Internal Methods and Constructors
        /// <summary>
        /// Constructs ParameterSetSPC from given data object.
        /// </summary>
        /// <param name="data">Data structure holding data</param>
        /// <param name="parent">Parent object</param>
        /// <param name="session">Session instance to which this object will be added</param>
        internal ParameterSetSPC(ContractBizObjects.ParameterSetSPC data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            :base( session )
        {
            SetParent( parent, true, true );
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructs an sub-object from given data object.
        /// </summary>
        /// <param name="data">Data structure holding data</param>
        /// <param name="parent">Parent object</param>
        /// <param name="aid">Association Id</param>
        /// <param name="session">Session instance to which this object will be added</param>
        internal ParameterSetSPC(ContractBizObjects.ParameterSetSPC data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            :base( session )
        {
            SetParent( parent, false, true );
            LoadData( data );
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructs a sub-object from a notification.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="notificationCreate">Notification object.</param>
        /// <param name="session">Session instance to which this object will be added</param>
        internal ParameterSetSPC(
            ProxyArch.Interfaces.IObject parent,
            NotificationCreateSubObject notificationCreate,
            ProxyArch.Objects.Session session
            )
            :base( session, notificationCreate )
        {
            SetParent( parent, false, true );
            UpdateObjectType(ObjectType.ParameterSetSPC);
            // Check update cache for any cached update notification
            if ( notificationCreate.NotificationUpdate != null )
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded	= true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This method is used by proxy generator to create a blank data object.
        /// </summary>
        /// <param name="parent">Immediate parent object</param>
        /// <param name="aid">Association id with parent object through which this object was retrieved</param>
        /// <param name="session">Session instance to which this object will be added</param>
        internal ParameterSetSPC(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            :base( session )
        {
            SetParent( parent, false, true );
            UpdateObjectType(ObjectType.ParameterSetSPC);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Internal Methods and Constructors

        #region Protected Methods


        #endregion Protected Methods

        #endregion Marked Obsolete Public Methods and Constructors

        #region  Methods


        #endregion  Methods

        #endregion Backward Compatible Methods and Constructors

        #region Data Loader

        /// <summary>
        /// Loads data into this object.
        /// </summary>
        /// <param name="dataBase">Data object to get data from</param>
        internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataBase )
        {
            ContractBizObjects.ParameterSetSPC data = dataBase as ContractBizObjects.ParameterSetSPC;

            if ( data != null )
            {
                LoadData( data );
            }
        }

        /// <summary>
        /// Loads data into this object.
        /// </summary>
        /// <param name="data">Data object to get data from</param>
        internal void LoadData(ContractBizObjects.ParameterSetSPC data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject)
                {
                    /* None of the non-server objects can be loaded once.
                     * One exception to the rule is an object which is identified as Resource, e.g. Head (A). 
                     * Such Resource object (e.g. Head (A)) can be deleted by creating UserOperation and they created again on that same deleted resource.
                     * The re-created object will differ from the original one and it has to be reloaded.
                    */
                    return;
                }

                Logger.DoLog("Loading ParameterSetSPC with OID: {0}", data.OID_Long);

                IsLoaded = false;
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);

		SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);


                _fieldSPCAlignInspectMode	 = (ProxyBizTypes.SpcAlignInspectMode)data.SPCAlignInspectMode_Int; //int->enum

                _fieldSPCSampleRate	 = data.SPCSampleRate;

                _fieldSPCDataMode	 = (ProxyBizTypes.SPCDataMode)data.SPCDataMode_Int; //int->enum

                _fieldOutputRate	 = (ProxyBizTypes.SpcDataOutputRate)data.OutputRate_Int; //int->enum

                _fieldStartRateLimit	 = data.StartRateLimit;

                _fieldStartRate	 = data.StartRate;

                if (IsResourceObject)
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                UpdateObjectType(ObjectType.ParameterSetSPC);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion Data Loader

        #region Batch Operation Commands
        /// <summary>
        /// Reloads the object data from the service.
        /// </summary>
        public override void Reload()
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSPC.Reload()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            ContractBizObjects.ParameterSetSPC data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                        }
                        // Exceptions received from the service will appear as FaultExceptions.
                        // Unhandled exceptions on the service are returned to client as a FaultException.
                        // Note that this exception must be sealed, at least in C#, to catch it.
                        // To be sure, also check for an ApplicationException.
                        catch (Exception ex)
                        {
                            Logger.DoLog("ParameterSetSPC.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion Batch Operation Commands

        #region Property Update Commands
        /// <summary>
        ///  SPC align & Inspect mode
        /// </summary>
        [DefaultValue(ProxyBizTypes.SpcAlignInspectMode.None)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.SpcAlignInspectMode SPCAlignInspectMode
        {
            get 
            { 
                return _fieldSPCAlignInspectMode;
            }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_ProxyBizTypes.SpcAlignInspectMode SPCAlignInspectMode"))
                {
                    if ( _fieldSPCAlignInspectMode.Equals(value) ) return;

                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    GetChannel().set_SPCAlignInspectMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldSPCAlignInspectMode, PropertyId.ParameterSetSPC_SPCAlignInspectMode, this);
                                    _fieldSPCAlignInspectMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ParameterSetSPC:ProxyBizTypes.SpcAlignInspectMode SPCAlignInspectMode: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        ///  SPC update frequency
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(1)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SPCSampleRate
        {
            get 
            { 
                return _fieldSPCSampleRate;
            }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_int SPCSampleRate"))
                {
                    if ( _fieldSPCSampleRate.Equals(value) ) return;

                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    GetChannel().set_SPCSampleRate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldSPCSampleRate, PropertyId.ParameterSetSPC_SPCSampleRate, this);
                                    _fieldSPCSampleRate = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ParameterSetSPC:int SPCSampleRate: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }
        [DefaultValue(ProxyBizTypes.SPCDataMode.Disk)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.SPCDataMode SPCDataMode
        {
            get 
            { 
                return _fieldSPCDataMode;
            }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_ProxyBizTypes.SPCDataMode SPCDataMode"))
                {
                    if ( _fieldSPCDataMode.Equals(value) ) return;

                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    GetChannel().set_SPCDataMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldSPCDataMode, PropertyId.ParameterSetSPC_SPCDataMode, this);
                                    _fieldSPCDataMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ParameterSetSPC:ProxyBizTypes.SPCDataMode SPCDataMode: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }
        [DefaultValue(ProxyBizTypes.SpcDataOutputRate.OnInspect)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.SpcDataOutputRate OutputRate
        {
            get 
            { 
                return _fieldOutputRate;
            }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_ProxyBizTypes.SpcDataOutputRate OutputRate"))
                {
                    if ( _fieldOutputRate.Equals(value) ) return;

                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    GetChannel().set_OutputRate_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldOutputRate, PropertyId.ParameterSetSPC_OutputRate, this);
                                    _fieldOutputRate = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ParameterSetSPC:ProxyBizTypes.SpcDataOutputRate OutputRate: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        ///  Start rate limit
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(0)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StartRateLimit
        {
            get 
            { 
                return _fieldStartRateLimit;
            }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_int StartRateLimit"))
                {
                    if ( _fieldStartRateLimit.Equals(value) ) return;

                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    GetChannel().set_StartRateLimit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldStartRateLimit, PropertyId.ParameterSetSPC_StartRateLimit, this);
                                    _fieldStartRateLimit = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ParameterSetSPC:int StartRateLimit: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        ///  Start rate
        /// </summary>
        [RangeValue(1, 100)]
        [DefaultValue(1)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StartRate
        {
            get 
            { 
                return _fieldStartRate;
            }
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_int StartRate"))
                {
                    if ( _fieldStartRate.Equals(value) ) return;

                    using (TransactionScope transaction = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }

                                    GetChannel().set_StartRate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldStartRate, PropertyId.ParameterSetSPC_StartRate, this);
                                    _fieldStartRate = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException commEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ParameterSetSPC:int StartRate: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }
        #endregion Property Update Commands

        #region Called by Session, object is already locked

        #region Association Events

        /// <summary>
        /// Invoked after Parent-Sub association has been updated.
        /// Notifies service of the association update.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSPC.OnUpdatedAssociation()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
                        }
                        // Exceptions received from the service will appear as FaultExceptions.
                        // Unhandled exceptions on the service are returned to client as a FaultException.
                        // Note that this exception must be sealed, at least in C#, to catch it.
                        // To be sure, also check for an ApplicationException.
                        catch (Exception ex)
                        {
                            Logger.DoLog("ParameterSetSPC.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion Association Events

        #region Internal Methods

        /// <summary>
        /// Creates a new channel to use in service calls.
        /// This method is called internally to create a new channel for
        /// different client-side objects as needed.
        /// It is an object instance method to use correct exception handling.
        /// </summary>
        /// <returns>Channel object</returns>
        private IParameterSetSPC GetChannel()
        {
            return SessionManager.GetChannel<IParameterSetSPC>("IParameterSetSPC", SessionInstance);
        }

        /// <summary>
        /// Returns the channel used in service calls.
        /// </summary>
        /// <returns>Channel object</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Internal Methods
        #endregion Called by Session, object is already locked

        #region Added Manually, internal helper methods

        #endregion Added Manually, internal helper methods

  
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                default:
                    // see whether the object handles the notification
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override Boolean ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
        // see whether the object handles the notification
            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            return false;
        }
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(NotificationUpdatePacket packet in  notificationUpdate.Packets)
            {
                int newVersion = packet.Version;
                switch (packet.PropertyId_Int)
                {
                    case (int)PropertyId.ParameterSetSPC_SPCAlignInspectMode:
                            // Can't set enum from int using reflection.
                            SetVersionAndUpdate<ProxyBizTypes.SpcAlignInspectMode>
                            ((PropertyId)packet.PropertyId_Int, newVersion, ref _fieldSPCAlignInspectMode, (ProxyBizTypes.SpcAlignInspectMode)packet.NewValue);
						break;
                    case (int)PropertyId.ParameterSetSPC_SPCSampleRate:
                            SetVersionAndUpdate<int>
                            ((PropertyId)packet.PropertyId_Int, newVersion, ref _fieldSPCSampleRate, (int)packet.NewValue);
						break;
                    case (int)PropertyId.ParameterSetSPC_SPCDataMode:
                            // Can't set enum from int using reflection.
                            SetVersionAndUpdate<ProxyBizTypes.SPCDataMode>
                            ((PropertyId)packet.PropertyId_Int, newVersion, ref _fieldSPCDataMode, (ProxyBizTypes.SPCDataMode)packet.NewValue);
						break;
                    case (int)PropertyId.ParameterSetSPC_OutputRate:
                            // Can't set enum from int using reflection.
                            SetVersionAndUpdate<ProxyBizTypes.SpcDataOutputRate>
                            ((PropertyId)packet.PropertyId_Int, newVersion, ref _fieldOutputRate, (ProxyBizTypes.SpcDataOutputRate)packet.NewValue);
						break;
                    case (int)PropertyId.ParameterSetSPC_StartRateLimit:
                            SetVersionAndUpdate<int>
                            ((PropertyId)packet.PropertyId_Int, newVersion, ref _fieldStartRateLimit, (int)packet.NewValue);
						break;
                    case (int)PropertyId.ParameterSetSPC_StartRate:
                            SetVersionAndUpdate<int>
                            ((PropertyId)packet.PropertyId_Int, newVersion, ref _fieldStartRate, (int)packet.NewValue);
						break;
                    default:
                        // see whether the object handles the notification
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #region Find(s) Object , given an OID


        /// <summary>
        /// This method searches for an object based on an OID. This method is for internal use only.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This method searches for an object based on an OID. This method is for internal use only.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject srvObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetSPC[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                srvObj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSPC.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (srvObj != null)
                {
                    Logger.DoLog("ParameterSetSPC[{2}].FindObject({0}) found object type: {1}", nOid, srvObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetSPC[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return srvObj;
        }

        /// <summary>
        /// This method searches for an object based on an OID. This method is for internal use only.
        /// Search is done deep down into second level associations and below if association is not sub.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method searches for an object based on an OID. This method is for internal use only.
        /// Search is done deep down into second level associations and below if association is not sub.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject srvObj = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSPC[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    srvObj = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetSPC.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (srvObj != null)
                    {
                        Logger.DoLog("ParameterSetSPC[{2}].FindObjectDeep({0}) found object type: {1}", nOid, srvObj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ParameterSetSPC[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return srvObj;
            }
        }

        #endregion Find(s) Object , given an OID

        #region Additional Server Objects

        /// <summary>
        /// This method gets an ordered list of all child server objects. This method is for internal use only.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">For internal indication whether unloaded objects are present in the dictionary.</param>
        /// <param name="nHierarchyLevel">Hierarchy level for logging indentation.</param>
        /// <param name="dictServerObjects">List of child server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSPC[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetSPC.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ParameterSetSPC[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        #endregion Additional Server Objects

        #region Additional Sub Objects


        /// <summary>
        /// This method returns an ordered list of all children for a given object by calling InternalGetAllChildObjects implemented for each object. This method is for internal use only.
        /// </summary>
        /// <param name="childObjects">List of all child objects.</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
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
                Logger.DoLog("ParameterSetSPC.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Additional Sub Objects
        #region Find Server Object , given an OID

        /// <summary>
        /// Searches for a ServerObjectBase based on its OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID to search for.</param>
        /// <returns>The ServerObjectBase instance if found, otherwise null is returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for a ServerObjectBase based on its OID.
        /// </summary>
        /// <param name="nServerObjectId">The OID to search for.</param>
        /// <returns>The ServerObjectBase instance if found, otherwise null is returned.</returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject srvObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetSPC[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                srvObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSPC.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (srvObj != null)
                {
                    Logger.DoLog("ParameterSetSPC[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, srvObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetSPC[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return srvObj;
        }

        #endregion Find Server Object , given an OID

        #region Is Referenced

        /// <summary>
        /// Checks whether a given object is referenced in the entire hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>True or False.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks whether a given object is referenced in the entire hierarchy.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>True or False.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bRef = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetSPC[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    bRef = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ParameterSetSPC.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ParameterSetSPC[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRef, OID_Long);
                }
                return bRef;
            }
        }

        #endregion Is Referenced


        #region Undo

        /// <summary>
        /// Undoes property updates.
        /// </summary>
        /// <param name="operation">Undo operation.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProp = operation[0];

            PropertyId propEnum = undoProp.Id;
            object propValue = undoProp.Value;

            switch(propEnum)
            {
                case PropertyId.ParameterSetSPC_SPCAlignInspectMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propEnum.ToString() + "] Value ] [" + _fieldSPCAlignInspectMode.ToString() + "] Orig Value = [" + (propValue?.ToString()) + "].", "Undo");
                    object currentValueSPCAlignInspectMode = _fieldSPCAlignInspectMode;
                    _fieldSPCAlignInspectMode = (ProxyBizTypes.SpcAlignInspectMode) propValue;
                    propValue = currentValueSPCAlignInspectMode;
                break;
                
                case PropertyId.ParameterSetSPC_SPCSampleRate:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propEnum.ToString() + "] Value ] [" + _fieldSPCSampleRate.ToString() + "] Orig Value = [" + (propValue?.ToString()) + "].", "Undo");
                    object currentValueSPCSampleRate = _fieldSPCSampleRate;
                    _fieldSPCSampleRate = (int) propValue;
                    propValue = currentValueSPCSampleRate;
                break;
                
                case PropertyId.ParameterSetSPC_SPCDataMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propEnum.ToString() + "] Value ] [" + _fieldSPCDataMode.ToString() + "] Orig Value = [" + (propValue?.ToString()) + "].", "Undo");
                    object currentValueSPCDataMode = _fieldSPCDataMode;
                    _fieldSPCDataMode = (ProxyBizTypes.SPCDataMode) propValue;
                    propValue = currentValueSPCDataMode;
                break;
                
                case PropertyId.ParameterSetSPC_OutputRate:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propEnum.ToString() + "] Value ] [" + _fieldOutputRate.ToString() + "] Orig Value = [" + (propValue?.ToString()) + "].", "Undo");
                    object currentValueOutputRate = _fieldOutputRate;
                    _fieldOutputRate = (ProxyBizTypes.SpcDataOutputRate) propValue;
                    propValue = currentValueOutputRate;
                break;
                
                case PropertyId.ParameterSetSPC_StartRateLimit:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propEnum.ToString() + "] Value ] [" + _fieldStartRateLimit.ToString() + "] Orig Value = [" + (propValue?.ToString()) + "].", "Undo");
                    object currentValueStartRateLimit = _fieldStartRateLimit;
                    _fieldStartRateLimit = (int) propValue;
                    propValue = currentValueStartRateLimit;
                break;
                
                case PropertyId.ParameterSetSPC_StartRate:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propEnum.ToString() + "] Value ] [" + _fieldStartRate.ToString() + "] Orig Value = [" + (propValue?.ToString()) + "].", "Undo");
                    object currentValueStartRate = _fieldStartRate;
                    _fieldStartRate = (int) propValue;
                    propValue = currentValueStartRate;
                break;
                default:
                    propValue = OnCustomUndo(propEnum, propValue);
                    break;
            }
        }
        #endregion Undo

        #region Internal Find Methods

        /// <summary>
        /// Searches this object and its sub-objects for an OID. This method is for internal use only.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches this object and its sub-objects for an OID. This method is for internal use only.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSPC.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches this object and its associations deep down for an OID. This method is for internal use only.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches this object and its associations deep down for an OID. This method is for internal use only.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSPC.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches for a server object based on its OID. This method is for internal use only.
        /// </summary>
        /// <param name="nServerObjectId">The OID to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for a server object based on its OID. This method is for internal use only.
        /// </summary>
        /// <param name="nServerObjectId">The OID to search for.</param>
        /// <returns>The object if found, else null is returned.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSPC.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects the child server objects one hierarchy level below this object. This method is for internal use only.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">For internal indication whether unloaded objects are present in the dictionary.</param>
        /// <param name="nHierarchyLevel">Hierarchy level for logging indentation.</param>
        /// <param name="dictServerObjects">List of child server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSPC.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object and its sub-objects to the given list. This method is for internal use only.
        /// </summary>
        /// <param name="childObjects">List of all child objects.</param>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSPC.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Checks whether a given object is referenced by this object or below. This method is for internal use only.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>True or False.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks whether a given object is referenced by this object or below. This method is for internal use only.
        /// </summary>
        /// <param name="nOid">The OID of the object to search for.</param>
        /// <returns>True or False.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ParameterSetSPC.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Internal Find Methods

    }//ParameterSetSPC

}//Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

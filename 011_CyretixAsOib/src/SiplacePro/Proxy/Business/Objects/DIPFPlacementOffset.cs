namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Infrastructure.ClientConnectors.ExceptionTranslation;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Messages;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Xml.XPath;

    /// <summary>
    /// Represents a DIPFPlacementOffset object in the SiplacePro system.
    /// </summary>
    [Serializable]
    public sealed class DIPFPlacementOffset : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Proxy Properties

        #region Offset In X Direction

        /// <summary>
        /// Backing field in millimetres, starting at 0. The attributes on OffsetX declare default 0
        /// and range -10000 to 10000 mm, that is, ±10 m.
        /// </summary>
        private double _fieldOffsetX = 0;
        /// <summary>
        /// Offset in X direction in [mm].
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [Documentation("Offset in X direction in [mm].")]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(-10000, 10000)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // double.Equals, unlike ==, treats NaN as equal to NaN, so assigning NaN twice
                // sends only one request. Any unchanged value skips the server round trip and the
                // transaction entirely.
                if (!_fieldOffsetX.Equals(value))
                {
                    // start a transaction scope                    
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        // nAttempt is only changed through the ref arguments passed to
                        // ReliableChannelHelper, so those helpers decide how many passes the loop
                        // makes. A successful call leaves by break.
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // No request is sent while the service is not marked alive and the
                                // session is not initializing. The pass goes to ForceCheckAlive
                                // instead, which receives the counter by ref.
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The server call comes first. If it throws, the rollback
                                    // entry and the backing field are both left untouched, so
                                    // local state changes only after the adapter accepted the
                                    // value.
                                    GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);

                                    // notify rollback manager of sucessful change                                    
                                    RollbackManager.Set(_fieldOffsetX, PropertyId.DIPFPlacementOffset_OffsetX, (IObject)this);
                                    // Must stay after RollbackManager.Set, which records the value
                                    // the field still holds. Swapping the two lines would record
                                    // the new value as the one to roll back to.
                                    _fieldOffsetX = value;
                                    // A successful call marks the service alive again for later
                                    // calls on this session.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Communication and socket failures go to the helper and the loop
                                // continues. Any other exception is logged and rethrown at once,
                                // which skips Commit, so the scope is disposed without being
                                // committed.
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DIPFPlacementOffset:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }                            
                        }
                        // signal that no exception occurred and transaction can be committed
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion

        #region Offset In Y Direction

        /// <summary>
        /// Backing field in millimetres, starting at 0, with the same declared range as X: -10000
        /// to 10000 mm.
        /// </summary>
        private double _fieldOffsetY = 0;
        /// <summary>
        /// Offset in Y direction in [mm].
        /// </summary>
        [DefaultValue(0)]
        [Model(true)]
        [Documentation("Offset in Y direction in [mm].")]
        [PropertyStereoType(PropertyType.Primitive)]
        [RangeValue(-10000, 10000)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // As in OffsetX, Equals skips unchanged values, NaN included, with no request
                // sent.
                if (!_fieldOffsetY.Equals(value))
                {
                    // start a transaction scope                    
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        // The counter only moves through the ref calls to ReliableChannelHelper.
                        // Success leaves by break.
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The server call precedes the rollback entry and the field
                                    // write, so a thrown call leaves both untouched.
                                    GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);

                                    // notify rollback manager of sucessful change                                    
                                    RollbackManager.Set(_fieldOffsetY, PropertyId.DIPFPlacementOffset_OffsetY, (IObject)this);
                                    // Stays after RollbackManager.Set so the recorded value is the
                                    // old Y offset.
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Communication and socket failures continue the loop. Other
                                // exceptions are rethrown and skip Commit.
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DIPFPlacementOffset:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }                            
                        }
                        // signal that no exception occurred and transaction can be committed
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion

        #endregion

        #region constructor visible for the user

        #region DIPFPlacementOffset(double dOffsetX,double dOffsetY)

        /// <summary>
        /// Initializes a new instance of the <see cref="DIPFPlacementOffset"/> class.
        /// </summary>
        /// <exception cref="ServerException">DIPFPlacementOffset(double? dOffsetX,double? dOffsetY): Server exception.</exception>
        /// <param name="dOffsetX">This parameter is nullable.</param>
        /// <param name="dOffsetY">This parameter is nullable.</param>
        /// <remarks>
        /// <para>This constructor only works when connecting to one SPI adapter. Please use DIPFPlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.<seealso cref="DIPFPlacementOffset(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/></para>
        /// <para>  
        /// The SPI adapter creates a <see cref="DIPFPlacementOffset"/> object. All properties are initialized by the SPI adapter.
        /// This constructor can not be explicitly called in your application.<br/>
        /// To get an instance of the <see cref="DIPFPlacementOffset"/> class retrieve this object by calling the method
        /// <see cref="DIPFMachineSettings.CreatePlacementOffset"/> of the <see cref="DIPFMachineSettings"/>
        /// object.
        /// </para>
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DIPFPlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DIPFPlacementOffset(double? dOffsetX, double? dOffsetY)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset(dOffsetX,dOffsetY)");

            // start a transaction scope
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // set the initial values
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset init_data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset();

                                    // A null argument leaves that property at the contract
                                    // object's own default. Only supplied values are filled in
                                    // before the create request.
                                    if (dOffsetX.HasValue) init_data.OffsetX = dOffsetX.Value;
                                    if (dOffsetY.HasValue) init_data.OffsetY = dOffsetY.Value;

                                    // The local fields are filled from the object the adapter
                                    // returns, not from the arguments, so the stored offsets are
                                    // whatever the reply carries.
                                    LoadData(GetChannel().CreateWithInitialData(init_data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DIPFPlacementOffset(double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }

                        // signal that no exception occurred and transaction can be committed
                        transactionScope.Commit();
                    }
        }
        #endregion

        #region DIPFPlacementOffset(double dOffsetX,double dOffsetY,Session session)

        /// <summary>
        /// Initializes a new instance of the <see cref="DIPFPlacementOffset"/> class.
        /// </summary>
        /// <exception cref="ServerException">DIPFPlacementOffset(double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Server exception.</exception>
        /// <param name="session">This parameter determines the session for the adapter you are connecting to.</param>
        /// <param name="dOffsetX">This parameter is nullable.</param>
        /// <param name="dOffsetY">This parameter is nullable.</param>
        public DIPFPlacementOffset(double? dOffsetX, double? dOffsetY, Session session): base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset(dOffsetX,dOffsetY)");

            // start a transaction scope
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nAttempt = 0;
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // set the initial values
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset init_data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset();

                                    // A null argument leaves that property at the contract
                                    // object's own default before the create request.
                                    if (dOffsetX.HasValue) init_data.OffsetX = dOffsetX.Value;
                                    if (dOffsetY.HasValue) init_data.OffsetY = dOffsetY.Value;

                                    // The local state comes from the adapter's reply, not from the
                                    // arguments.
                                    LoadData(GetChannel().CreateWithInitialData(init_data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DIPFPlacementOffset(double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }

                        // signal that no exception occurred and transaction can be committed
                        transactionScope.Commit();
                    }
        }
        #endregion

        #endregion

        #region BOA deserialization handling

        /// <summary>
        /// Runs when the entire object graph has been deserialized.
        /// </summary>
        /// <param name="sender">The object that initiated the callback.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialized objects are attached to Session.InitializingSessionForDeserialization
            // before any cache is touched.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && this.IsResourceObject)
            {
                // Only resource objects enter the static non-server cache, keyed by OID, and only
                // when a session was set.
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }

            // Parents are restored after the cache entry is made.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors not visible for user

        #region parameterless constructor

        #region DIPFPlacementOffset ()

        /// <summary>
        /// Initializes a new instance of the <see cref="DIPFPlacementOffset"/> class.
        /// </summary>
        /// <exception cref="ServerException">DIPFPlacementOffset(): Server exception.</exception>
        /// <remarks>
        /// <para>This constructor only works when connecting to one SPI adapter. Please use DIPFPlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.<seealso cref="DIPFPlacementOffset(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)"/></para>
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DIPFPlacementOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DIPFPlacementOffset()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset()");

            // Unlike the constructors taking offsets, this one opens no TransactionScope. The
            // retry rules are otherwise the same.
            int nAttempt = 0;
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                    }
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("DIPFPlacementOffset(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        #region DIPFPlacementOffset(Session session)

        /// <summary>
        /// Initializes a new instance of the <see cref="DIPFPlacementOffset"/> class.
        /// </summary>
        /// <exception cref="ServerException">DIPFPlacementOffset(ProxyArch.Session session): Server exception.</exception>
        /// <param name="session">This parameter determines the session for the adapter you are connecting to.</param>        
        public DIPFPlacementOffset(Session session): base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset()");

            // No TransactionScope is opened here. The object is created on the adapter bound to
            // the given session.
            int nAttempt = 0;
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                    }
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("DIPFPlacementOffset(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        #endregion

        #region constructor for internal use

        #region DIPFPlacementOffset(DIPFPlacementOffset data, IObject parent)

        /// <summary>
        /// Initializes a new instance of the <see cref="DIPFPlacementOffset"/> class.
        /// </summary>
        /// <param name="data">A message object used for initialization.</param>
        /// <param name="parent">The parent reference.</param>
        /// <param name="session">The session instance for the adapter.</param>
        internal DIPFPlacementOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data, IObject parent, Session session)
            : base(session)
        {            
            // set the parent and force update of the serverObjectId
            SetParent(parent, true, true);

            // Runs after SetParent, so the parent is already in place while LoadData and its
            // OnLoadDataComplete hook run.
            LoadData(data);

            // add to subobject cache
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region DIPFPlacementOffset(DIPFPlacementOffset data, IObject parent, int aid)

        /// <summary>
        /// Creates an instance of the <see cref="DIPFPlacementOffset"/> class.
        /// </summary>
        /// <param name="data">The <see cref="DIPFPlacementOffset"/> instance that is used to create a new one.</param>
        /// <param name="parent">The parent reference.</param>
        /// <param name="aid">The association Id to the parent.</param>
        /// <param name="session">The session instance for the adapter.</param>
        internal DIPFPlacementOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {            
            // set the parent and force update of the serverObjectId
            SetParent(parent, false, true);

            LoadData(data);
            // _aid is assigned only after LoadData, so it is not yet set while LoadData and
            // OnLoadDataComplete run.
            _aid = aid;

            // add to subobject cache
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region DIPFPlacementOffset(IObject parent, NotificationCreateSubObject notificationCreate)

        /// <summary>
        /// Initializes a new instance of the <see cref="DIPFPlacementOffset"/> class.
        /// </summary>
        /// <param name="parent">The parent reference.</param>
        /// <param name="notificationCreate">The create notification with all property values.</param>
        /// <param name="session">The session instance for the adapter.</param>
        internal DIPFPlacementOffset(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {            
            // set the parent and force update of the serverObjectId
            SetParent(parent, false, true);

            // The type is set here because this constructor never calls LoadData, which would
            // otherwise set it.
            UpdateObjectType(ObjectType.DIPFPlacementOffset);

            // The offsets come only from the embedded update notification. With none, both stay at
            // their initial 0.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // Marked loaded by hand because LoadData is skipped. A resource object created this
            // way will then ignore later LoadData calls.
            IsLoaded = true;

            // add to subobject cache
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region DIPFPlacementOffset(IObject parent, int aid)

        /// <summary>
        /// Creates an instance of the <see cref="DIPFPlacementOffset"/> class.
        /// </summary>
        /// <param name="parent">The parent reference.</param>
        /// <param name="aid">The association Id to the parent.</param>
        /// <param name="session">The session instance for the adapter.</param>
        internal DIPFPlacementOffset(IObject parent, AssociationId aid, Session session)
            : base(session)
        {            
            // set the parent and force update of the serverObjectId
            SetParent(parent, false, true);

            // No data is loaded, so both offsets stay at 0 until an update notification sets them.
            UpdateObjectType(ObjectType.DIPFPlacementOffset);

            _aid = aid;

            // Set by hand because LoadData never runs for this object.
            IsLoaded = true;

            // add to subobject cache
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #endregion

        #endregion

        internal override void LoadDataFromBase(ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset dipfPlacementOffsetLoadFrom = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset;
            // Data of any other type is ignored without an error.
            if (dipfPlacementOffsetLoadFrom != null)
                LoadData(dipfPlacementOffsetLoadFrom);
        }

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset data)
        {
            // Loads of this object are serialised on LockObject.
            lock (this.LockObject)
            {
                // An object that is both loaded and a resource object is never loaded again.
                // Reload, the constructors and LoadDataFromBase then leave its offsets as they
                // are, and only other objects take fresh server data here.
                if (this.IsLoaded && this.IsResourceObject)
                    return;

                Logger.DoLog("Loading DIPFPlacementOffset with OID: {0}", data.OID);
                // IsLoaded stays false until the last step. If any step in between throws, it
                // stays false.
                this.IsLoaded = false;

                // A negative OID that is a key in SessionInstance.MapOids is swapped for its
                // mapped value before SetOid, and the incoming data object is rewritten with it.
                // For example, data arriving with OID -5 and a map entry -5 → 1234 makes this
                // object 1234. A negative OID with no entry is kept as it is.
                if (data.OID < 0)
                {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID))
                        data.OID = SessionInstance.MapOids[data.OID];
                }

                this.SetOid(data.OID);

                base.LoadData(data);

                // Registered in the newly-created cache under the final, mapped OID before the
                // offsets are copied.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
                this._fieldOffsetX = data.OffsetX;
                this._fieldOffsetY = data.OffsetY;

                // Resource objects are also kept in the static non-server cache, as
                // OnDeserialization does.
                if (this.IsResourceObject)
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);

                UpdateObjectType(ObjectType.DIPFPlacementOffset);

                // The hook runs with the offsets and type already set but IsLoaded still false.
                OnLoadDataComplete(data);

                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the associated object. (Calls Reload on the SPI adapter.)
        /// </summary>
        /// <exception cref="ServerException">Reload: Server exception.</exception>
        /// <remarks>
        /// All currently unsaved changes will be lost.
        /// </remarks>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset.Reload()");

            int nAttempt = 0;
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        // Reload opens no TransactionScope. The fetched data goes through
                        // LoadData, so it changes nothing for a loaded resource object.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPFPlacementOffset dipfPlacementOffsetData = GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                        LoadData(dipfPlacementOffsetData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                    }
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("DIPFPlacementOffset.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }                
            }
        }

        /// <summary>
        /// Informs a remote party about the association update.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset.OnUpdatedAssociation()");

            int nAttempt = 0;
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        // _aid is sent as its int value.
                        GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    else
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                    }
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("DIPFPlacementOffset.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }                
            }
        }

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns>Returns the channel to the SPI adapter.</returns>
        private IDIPFPlacementOffset GetChannel()
        {
            // The channel is looked up on every call, so each retry pass fetches it from
            // SessionManager again.
            return SessionManager.GetChannel<IDIPFPlacementOffset>("IDIPFPlacementOffset", SessionInstance);
        }

        /// <summary>
        /// Hands out the same channel GetChannel returns, looked up from the session at the time of
        /// the call.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Process a create notification from the SPI adapter.
        /// </summary>
        /// <param name="notificationCreate">The received notification.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            // if we got here, it is an unknown server object notification

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Processes the delete subobject notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The server object id of the deleted object.</param>
        /// <returns>Returns true if a sub object was deleted, otherwise false.</returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The result is the custom hook's; this class removes no sub-objects itself.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes the notification update by calling the appropriate method in the inherited classes.
        /// </summary>
        /// <param name="notificationUpdate">The notification update.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are handled in the order given, so when two packets carry the same property,
            // the later one is processed last.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {                    
                    case PropertyId.DIPFPlacementOffset_OffsetX:
                        // packet.NewValue must be a boxed double. Unboxing a boxed int or float as
                        // double throws InvalidCastException.
                        SetVersionAndUpdate(PropertyId.DIPFPlacementOffset_OffsetX, nVersion, ref _fieldOffsetX, ((double)packet.NewValue));
                        break;
                    case PropertyId.DIPFPlacementOffset_OffsetY:
                        SetVersionAndUpdate(PropertyId.DIPFPlacementOffset_OffsetY, nVersion, ref _fieldOffsetY, ((double)packet.NewValue));
                        break;
                    default:
                        // Property ids other than the two offsets go to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds object in hierarchy that matches nOid and is not embedded.
        /// </summary>
        /// <param name="nOid">The Oid of the object.</param>
        /// <remarks>
        /// The argument nOid is the unique object identifier of an object which is accessed through the OID property.<br/>
        /// This method is a less powerful FindObject and does not search for embedded objects.<br/>
        /// Use FindObject() or FindObjectDeep() for ore extensive searches.<br/>
        /// Because every object consists of other objects we need a way to find a sub object from our object. To prevent
        /// infinit loops in our object knowledge, only non embedded objects are searched for.
        /// </remarks>
        /// <returns>Returns the object if found, otherwise null.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject objectFound = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindObject({0})", nOid, OID);
            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally also runs when InternalFindObject throws. The error is then logged
                // twice, the second time as "did not find Object". This result log is written
                // whatever the debug setting.
                if (objectFound != null) Logger.DoLog("DIPFPlacementOffset[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                else Logger.DoLog("DIPFPlacementOffset[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
            return objectFound;
        }

        /// <summary>
        /// Finds object in hierarchy that matches nOid.
        /// </summary>
        /// <param name="nOid">The Oid of the object.</param>
        /// <remarks>
        /// The argument nOid is the unique object identifier of an object which is accessed through the OID property.<br/>
        /// This method searches the complete object hierarchy including the embedded objects.<br/>
        /// To search only for non embedded object, use FindObject().
        /// </remarks>
        /// <returns>Returns the object if found, otherwise null.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject objectFound = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindObjectDeep({0})", nOid, OID);
            try
            {
                objectFound = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // As in FindObject, the finally runs on exceptions too and logs a miss. It is not
                // gated on debug logging.
                if (objectFound != null) Logger.DoLog("DIPFPlacementOffset[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                else Logger.DoLog("DIPFPlacementOffset[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
            return objectFound;
        }

        /// <summary>
        /// Gets all child server object's that are referenced by this object's sub-hierarchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, does not return child objects that are not currently loaded</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">A Dictionary of Server Objects, with the value being the Hierarchy Level of the object.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so that the Count read in the finally never meets null.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DIPFPlacementOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all child objects that are referenced by this object's sub-hierarchy.
        /// </summary>
        /// <param name="childObjects">A list of children.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds object in hierarchy that matches nServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">The server object id of the object.</param>
        /// <returns>Returns the object if found, otherwise null.</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject objectFound = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset[{1}]:FindServerObject({0})", nServerObjectId, OID);
            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs on exceptions as well, logging "did not find Object" after the error entry.
                if (objectFound != null) Logger.DoLog("DIPFPlacementOffset[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
                else Logger.DoLog("DIPFPlacementOffset[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
            return objectFound;
        }

        /// <summary>
        /// Determines if object referenced by nOid is referenced within our hierarcy.
        /// </summary>
        /// <param name="nOid">The Oid of object we are checking for.</param>
        /// <returns>Returns true if found, otherwise false.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bFound = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DIPFPlacementOffset[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,e);
                throw;                
            }
            finally
            {
                Logger.DoLog("DIPFPlacementOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID);
            }
            return bFound;
        }

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read. Any further entries in the same
            // operation are not looked at here.
            UndoProperty prop = operation[0];

            PropertyId propertyId = prop.Id;
            object value = prop.Value;

            switch (propertyId)
            {
                case PropertyId.DIPFPlacementOffset_OffsetX:
            	    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +"] Value ] [" + _fieldOffsetX +"] Orig Value = ["+value+"].", "Undo");
                    object tempDipfPlacementOffset_OffsetX = _fieldOffsetX;
                    // The field is written directly, with no server call, no rollback entry and no
                    // transaction. The stored value must be a boxed double or the cast throws
                    // InvalidCastException.
                    _fieldOffsetX = (double)value;
                    value = tempDipfPlacementOffset_OffsetX; //Support for Redo Operation.
                    break;
                case PropertyId.DIPFPlacementOffset_OffsetY:
            	    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +"] Value ] [" + _fieldOffsetY +"] Orig Value = ["+value+"].", "Undo");
                    object tempDipfPlacementOffset_OffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)value;
                    value = tempDipfPlacementOffset_OffsetY; //Support for Redo Operation.
                    break;
                default:
                    // Property ids other than the two offsets are passed to OnCustomUndo.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }

        /// <summary>
        /// Finds object in hierarchy that matches nOid and is not embedded.
        /// </summary>
        /// <param name="nOid">The Oid of the object.</param>
        /// <returns>Returns the object if found, otherwise null.</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // This object matches its own OID before any sub-object is searched.
                if (this.OID == nOid)
                    return this;

                IObject objectFound = null;
                objectFound = OnInternalFindObject(nOid);
                return objectFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internals the find object deep.
        /// </summary>
        /// <param name="nOid">The Oid of the object we are searching for.</param>
        /// <returns>If found, returns the object found.  Otherwise, returns null.</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject objectFound = null;

                // The self-match comes first here too, so a deep search for this object's OID
                // never reaches the hook.
                if (this.OID == nOid)
                    return this;

                objectFound = OnInternalFindObjectDeep(nOid);

                return objectFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds a server object within our hierarchy based on the server object Id.
        /// </summary>
        /// <param name="nServerObjectId">The server object Id of an object that we may or may not own.</param>
        /// <returns>Returns the object if found, otherwise null.</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // There is no self-check here, so a result can only come from
                // OnInternalFindServerObject.
                IObject objectFound = null;
                objectFound = OnInternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error,e);
                throw;                
            }
        }

        /// <summary>
        /// Gets all child server object's that are referenced by this object's sub-hierarchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, does not return child objects that are not currently loaded</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">A Dictionary of Server Objects, with the value being the Hierarchy Level of the object.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hooks see it. A call with level 0 hands them 1,
                // so children are recorded one level below this object.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error,e);
                throw;
            }
        }

        /// <summary>
        /// Collect internal list of all child objects that are referenced by this object's sub-hierarchy.
        /// </summary>
        /// <param name="childObjects">A list of children.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is appended before its descendants, so callers find it first in the
                // list.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error,e);
                throw;
            }
        }

        /// <summary>
        /// Determines if object referenced by nOid is referenced within our hierarchy.
        /// </summary>
        /// <param name="nOid">The Oid of the object we are searching for.</param>
        /// <returns>If found, returns true.  Otherwise, returns false.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Returns true for this object's own OID without asking the hook.
                if (this.OID == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("DIPFPlacementOffset.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,e);
                throw;                
            }
        }
    }
}

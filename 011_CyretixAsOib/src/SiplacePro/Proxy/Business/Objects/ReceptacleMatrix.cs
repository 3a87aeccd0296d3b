namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // Generated code

    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Variant;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Matrix of receptacles with its row and column size and the separation distances between receptacles.
    /// </summary>
    [Serializable]
    public sealed class ReceptacleMatrix : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Fields

        /// <summary>
        /// This scalar value represents the Receptacles property.
        /// </summary>
        private Receptacle _fieldReceptacles;
        #endregion

        #region Methods

        /// <summary>
        /// Defines the business rule for the SetSeparationDistance operation.
        /// </summary>
        /// <param name="dX">X separation of Receptacles in this matrix </param>
        /// <param name="dY">Y separation of Receptacles in this matrix</param>
        private void OnSetSeparationDistanceBusinessRuleCheck(double dX, double dY)
        {
            // Empty default method
        }

        /// <summary>
        /// Defines the business rule for the SetMatrixSize operation.
        /// </summary>
        /// <param name="lRows">Number of row in this matrix</param>
        /// <param name="lColumns">Number of columns in this matrix</param>
        private void OnSetMatrixSizeBusinessRuleCheck(int lRows, int lColumns)
        {
            // Empty default method
        }

        #region Constructors

        /// <summary>
        /// Called when deserialization of this object is complete
        /// </summary>
        /// <param name="sender"> Object that calls the method </param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session must be set first, because the static-cache registration below reads
            // _session. Parents are restored last, once this object is registered.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if ((_session != null) && IsResourceObject)
            {
                // Only resource objects are put in the static non-server cache after
                // deserialization. Other objects are not registered here.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor for the ReceptacleMatrix class
        ///  This constructor uses the default Session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ReceptacleMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ReceptacleMatrix()
        {
            // This constructor runs against SessionInstance taken from the default session, so
            // every retry setting and channel comes from that single session.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix()");
            }
            int nAttemptCounter = 0;
            // The loop itself never increments nAttemptCounter. It ends by break after a
            // successful call, by a rethrow, or when ForceCheckAlive or HandleCommunicationError
            // advance the counter through ref past MaxNumberOfRetryAttempts.
            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The server is called directly while the service is known alive or while the
                    // session is still initializing. Only a session that is marked dead and not
                    // initializing goes through the alive check first.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                    }
                    else
                    {
                        // The server creates the object, and the returned contract data fills this
                        // proxy, including its OID and child.
                        LoadData(GetChannel().Create());
                        // Marking the service alive after a successful call lets later calls on
                        // this session skip the alive check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    // Connection-level failures (WCF CommunicationException and SocketException)
                    // are handed to the retry helper and stay inside the loop.
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                }
                catch (System.Exception exc)
                {
                    // Any other exception ends the retry loop at once, so the object is left
                    // without loaded data.
                    Logger.DoLog("ReceptacleMatrix(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor for the ReceptacleMatrix class with a Siplace session being passed into this object
        /// </summary>
        /// <param name="session">The session object that this object should use</param>
        public ReceptacleMatrix(Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix(ProxyArch.Session session)");
            }
            int nAttemptCounter = 0;
            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                    }
                    else
                    {
                        // Same create-and-load sequence as the parameterless constructor, but
                        // against the session passed in.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                }
                catch (System.Exception exc)
                {
                    Logger.DoLog("ReceptacleMatrix(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor for proxy object from server data
        /// </summary>
        /// <param name="data">Server object to build proxy from</param>
        /// <param name="parent">Parent of server object</param>
        /// <param name="session">Reference to the Session object</param>            
        internal ReceptacleMatrix(Contracts.Data.Business.Objects.ReceptacleMatrix data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData, so the parent link already exists when the child
            // object is created with this matrix as its parent.
            SetParent(parent, false, true);
            LoadData(data);
            // Cache registration comes last, when OID and data are already loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for proxy object from server data
        /// </summary>
        /// <param name="data">Server object to build proxy from</param>
        /// <param name="parent">Parent of server object</param>
        /// <param name="aid">AssociationId tyi use from parent</param>
        /// <param name="session">Reference to the Session object</param>      
        internal ReceptacleMatrix(Contracts.Data.Business.Objects.ReceptacleMatrix data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so it is in place before the object is added to the
            // parent's sub-object cache below.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for the ReceptacleMatrix class used by proxy for NotificationCreate.
        /// </summary>
        /// <param name="parent">Parent Object</param>
        /// <param name="notificationCreate">The NotificationCreate data</param>
        /// <param name="session">The Session object for this object</param>
        internal ReceptacleMatrix(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ReceptacleMatrix);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // No LoadData call is made here. The object counts as loaded with only the fields the
            // create notification and its optional update carried.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for the ReceptacleMatrix class used by proxy.
        /// </summary>
        /// <param name="parent">Parent Object</param>
        /// <param name="aid">AssociationId to use from parent</param>
        /// <param name="session">The Session object for this object</param>
        internal ReceptacleMatrix(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ReceptacleMatrix);
            _aid = aid;
            // This object is marked loaded without any server data, and its child stays null until
            // a notification or load sets it.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        #region Public and Internal Methods

        /// <summary>
        /// Special version of LoadData method for non-server objects
        /// </summary>
        /// <param name="data">Server data from which to load from</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.ReceptacleMatrix objAsReceptacleMatrix = data as Contracts.Data.Business.Objects.ReceptacleMatrix;
            if (objAsReceptacleMatrix != null)
            {
                LoadData(objAsReceptacleMatrix);
            }
        }

        /// <summary>
        /// Loads the class's variables from the data contract variables, if this is a non-server object also the child objects
        /// are instantiated
        /// </summary>
        /// <param name="data">The data contract type depending on the class</param>
        internal void LoadData(Contracts.Data.Business.Objects.ReceptacleMatrix data)
        {
            lock (LockObject)
            {
                // This log line is written on every load, independent of Logger.IsDebugEnabled.
                Logger.DoLog("Loading ReceptacleMatrix with OID: {0}", data.OID);
                /* If this is a global resource object, do not reload the 
                 * content.   
                 * This is data that was on the server at startup and is going to be
                 * reused when the clients reconnect to midware after a 
                 * disconnect.  Client will reload data from scratch each time a 
                 * new proxy object is instantiated in the session.
                 */
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false until the final line of this block. If base.LoadData, the
                // child load or OnLoadDataComplete throws, the object remains marked as not
                // loaded, and a later call will not take the resource-object early return above.
                IsLoaded = false;

                // A negative OID that has an entry in SessionInstance.MapOids is replaced by the
                // mapped OID before SetOid runs. The replacement is written back into data.OID, so
                // the caller's contract object changes as well. A negative OID with no map entry
                // is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The order is OID, then base fields, then registration in the newly-created
                // cache, then children. The matrix therefore has its final OID and is already in
                // the object cache when its child is fetched or created with this object as its
                // parent.
                SetOid(data.OID);
                //First LoadData
                base.LoadData(data);
                //Then create and load child objects
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                if (data.Receptacles!=null)
                {
                    // The existing Receptacles child is reloaded in place only when both its OID
                    // and its object type match the incoming data. Otherwise a different instance
                    // is fetched or created under AssociationId.ReceptacleMatrix_m_spReceptacles,
                    // and the old reference is dropped.
                    if ((_fieldReceptacles!=null) && (_fieldReceptacles.OID == data.Receptacles.OID)
                        && ((int)_fieldReceptacles.ObjectType == data.Receptacles.ObjectType_Int))
                    {
                        _fieldReceptacles.LoadData(data.Receptacles);
                    }
                    else
                    {
                        _fieldReceptacles = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Receptacle, Receptacle>
                            (SessionInstance, data.Receptacles, (IObject) this, AssociationId.ReceptacleMatrix_m_spReceptacles, false);
                    }
                }
                else
                {
                    // When the server sends no Receptacles, the child reference is cleared, and
                    // Receptacles returns null until a later load or create notification sets it
                    // again.
                    _fieldReceptacles = null;
                }

                if (IsResourceObject)
                {
                    // Resource objects are also kept in the static cache. That cache lets the
                    // early return above skip reloading them later.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // The object type is set after the child load, just before the completion hook and
                // the loaded flag.
                UpdateObjectType(ObjectType.ReceptacleMatrix);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the class from Server
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix.Reload()");
            }
            int nAttemptCounter = 0;
            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                    }
                    else
                    {
                        // The server object is looked up by OID, parent id and server object id. A
                        // successful reply replaces the local state through LoadData.
                        Contracts.Data.Business.Objects.ReceptacleMatrix serverData = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // For a resource object that is already loaded, LoadData returns at once,
                        // so Reload leaves it unchanged.
                        LoadData(serverData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                }
                catch (System.Exception exc)
                {
                    Logger.DoLog("ReceptacleMatrix.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Provides link to individual receptacles.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [Documentation("Link to individual receptacles.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Receptacle Receptacles
        {
            // Unlike the scalar properties, this getter makes no server call. It returns the
            // reference set by the last load or notification.
            get { return _fieldReceptacles; }
        }

        /// <summary>
        /// Unit for value: mm
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0d, 999.999d)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Sets overall distance between leftmost and rightmost receptacles in the matrix.")]
        [Model(false)] 
        public double SeparationDistanceX
        {
            get
            {
                // If every attempt fails with a connection error, the loop ends without a value,
                // and the getter returns 0.
                double retVal = default(double);
                int nAttemptCounter = 0;
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            retVal =
                                 (double)GetChannel().get_SeparationDistanceX(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.DoLog("ReceptacleMatrix:double SeparationDistanceX: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // A 0 here can mean either a stored value of 0 or that no attempt succeeded.
                return retVal;
            }
            set
            {
                // The retries run inside a single TransactionScope, so every attempt belongs to
                // the same transaction.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            }
                            else
                            {
                                // The value is sent as given. The RangeValue attribute of 0 to
                                // 999.999 mm is not checked in this setter.
                                GetChannel().set_SeparationDistanceX(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Logger.DoLog("ReceptacleMatrix:double SeparationDistanceX: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Commit is reached only when the loop exits without a rethrow. A
                    // non-connection exception leaves the scope to be disposed without Commit.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Unit for value: mm
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0d, 999.999d)]
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Sets overall distance between topmost and bottommost receptacles in the matrix.")]
        [Model(false)] 
        public double SeparationDistanceY
        {
            get
            {
                // As with SeparationDistanceX, exhausted attempts return 0.
                double retVal = default(double);
                int nAttemptCounter = 0;
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            retVal =
                                 (double)GetChannel().get_SeparationDistanceY(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.DoLog("ReceptacleMatrix:double SeparationDistanceY: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return retVal;
            }
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            }
                            else
                            {
                                GetChannel().set_SeparationDistanceY(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Logger.DoLog("ReceptacleMatrix:double SeparationDistanceY: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Provides number of receptacles in this matrix.
        /// </summary>
        [Model(false)] 
        public int NumberOfReceptacles
        {
            get
            {
                // As with the other getters, exhausted attempts return 0.
                int retVal = default(int);
                int nAttemptCounter = 0;
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            retVal =
                                 (int)GetChannel().get_NumberOfReceptacles(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.DoLog("ReceptacleMatrix:int NumberOfReceptacles: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Number of rows (m) in the given matrix. Default: 0
        /// </summary>
        [RangeValue(1, 150)]
        [System.ComponentModel.DefaultValue(1)]
        [Documentation("Number of rows (m) in the given matrix. Default: 0")]
        [Model(false)] 
        public int Rows
        {
            get
            {
                // Exhausted attempts return 0, which lies below the declared RangeValue minimum of
                // 1.
                int retVal = default(int);
                int nAttemptCounter = 0;
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            retVal =
                                 (int)GetChannel().get_Rows(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.DoLog("ReceptacleMatrix:int Rows: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return retVal;
            }
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            }
                            else
                            {
                                // The row count is sent unchecked against the 1 to 150 range
                                // declared on the property.
                                GetChannel().set_Rows(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Logger.DoLog("ReceptacleMatrix:int Rows: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Number of columns (n) in this matrix. Columns represent Receptacles
        /// with respect to the x-axis. Default: 0
        /// </summary>
        [RangeValue(1, 150)]
        [System.ComponentModel.DefaultValue(1)]
        [Documentation("Number of columns (n) in this matrix. Columns represent Receptacles with respect to the x-axis. Default: 0")]
        [Model(false)] 
        public int Columns
        {
            get
            {
                // Exhausted attempts return 0, which lies below the declared RangeValue minimum of
                // 1.
                int retVal = default(int);
                int nAttemptCounter = 0;
                while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                        }
                        else
                        {
                            retVal =
                                 (int)GetChannel().get_Columns(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                    }
                    catch (System.Exception exc)
                    {
                        Logger.DoLog("ReceptacleMatrix:int Columns: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return retVal;
            }
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            }
                            else
                            {
                                // The column count is sent unchecked against the 1 to 150 range
                                // declared on the property.
                                GetChannel().set_Columns(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Exception exc)
                        {
                            Logger.DoLog("ReceptacleMatrix:int Columns: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Provides separation distance between two adjacent Columns and Rows of Receptacles in this matrix.
        /// </summary>
        /// <param name="pdX">X separation of Receptacles in this matrix </param>
        /// <param name="pdY">Y separation of Receptacles in this matrix</param>
        public void GetSeparationDistance(out double pdX, out double pdY)
        {
            try
            {
                double dX = default(double);
                double dY = default(double);
                // The out parameters are assigned before any remote call, which satisfies definite
                // assignment on every normal return path.
                pdX = 0d;
                pdY = 0d;

                // This read is also wrapped in a transaction scope. Exceptions other than
                // connection errors are not caught in the loop and leave through the outer catch,
                // skipping Commit.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            }
                            else
                            {
                                GetChannel().GetSeparationDistance(OID, ParentId, ServerObjectId, out dX, out dY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                    }
                    // dX and dY start at default (0), so if the attempts run out without a
                    // successful call, the method returns 0 for both outputs instead of leaving
                    // them unassigned.
                    pdX = dX;
                    pdY = dY;
                    transactionScope.Commit();
                }
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.GetSeparationDistance(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Sets the X-/Y- separation of the receptacles in this matrix.
        /// </summary>
        /// <param name="dX">X separation (pitch) of Receptacles in this matrix</param>
        /// <param name="dY">Y separation (pitch) of Receptacles in this matrix</param>
        public void SetSeparationDistance(double dX, double dY)
        {
            try
            {
                double dXp = dX;
                double dYp = dY;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            }
                            else
                            {
                                // Both distances are sent in one call, under the same transaction
                                // scope that the single-property setters use.
                                GetChannel().SetSeparationDistance(OID, ParentId, ServerObjectId, dXp, dYp);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // The rule check runs only after the server call and the commit, and it receives
                // the caller's original arguments. It cannot stop a value that is already stored.
                // Any exception it throws is logged and rethrown by the outer catch.
                OnSetSeparationDistanceBusinessRuleCheck(dX, dY);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.SetSeparationDistance(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Provides the row and column size of the receptacle matrix.
        /// </summary>
        /// <param name="plRows">Number of row in this matrix</param>
        /// <param name="plColumns">Number of columns in this matrix</param>
        public void GetMatrixSize(out int plRows, out int plColumns)
        {
            try
            {
                int lRows = default(int);
                int lColumns = default(int);
                plRows = 0;
                plColumns = 0;

                // The retry loop has no general catch of its own. Non-connection errors go to the
                // outer handler, which logs and rethrows them.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            }
                            else
                            {
                                // Both sizes come from one server call, so rows and columns are
                                // read as a pair and are not fetched through two property
                                // round-trips.
                                GetChannel().GetMatrixSize(OID, ParentId, ServerObjectId, out lRows, out lColumns);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                    }
                    plRows = lRows;
                    plColumns = lColumns;
                    transactionScope.Commit();
                }
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.GetMatrixSize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Sets the row and column size of the receptacle matrix.
        /// </summary>
        /// <param name="lRows">Number of row in this matrix</param>
        /// <param name="lColumns">Number of columns in this matrix</param>
        public void SetMatrixSize(int lRows, int lColumns)
        {
            try
            {
                int lRowsp = lRows;
                int lColumnsp = lColumns;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nAttemptCounter = 0;
                    while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                            }
                            else
                            {
                                // Rows and columns are sent in one call, so they are set together
                                // in a single request and not through two property setters.
                                GetChannel().SetMatrixSize(OID, ParentId, ServerObjectId, lRowsp, lColumnsp);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // As with SetSeparationDistance, the rule check runs after the server has accepted
                // the size and the transaction has committed.
                OnSetMatrixSizeBusinessRuleCheck( lRows,  lColumns);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.SetMatrixSize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Called when the parent object is updated in a client.
        /// This method can be overidden on each class to provide custom updated
        /// objects when associations are updated from the server.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix.OnUpdatedAssociation()");
            }
            int nAttemptCounter = 0;
            while (nAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCounter);
                    }
                    else
                    {
                        // The association id is sent as its integer value. ServerObjectId is
                        // passed in the first position, where the other calls pass OID.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCounter, exc, SessionInstance);
                }
                catch (System.Exception exc)
                {
                    Logger.DoLog("ReceptacleMatrix.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Get channel for WCF communications.
        /// </summary>
        /// <returns>Channel to communicate on.</returns>
        private Contracts.Service.Business.Objects.IReceptacleMatrix GetChannel()
        {
            // Channels are requested by the contract name "IReceptacleMatrix" for this session.
            // Every remote call in this class goes through this method.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IReceptacleMatrix>
            ("IReceptacleMatrix",
             SessionInstance);
        }
        #endregion

        #region Explicit Interface Methods
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // The raw WCF channel is returned, so calls made through it bypass the retry and alive
            // handling in this class.
            return GetChannel();
        }

        /// <summary>
        /// Processes the create notification
        /// </summary>
        /// <param name="notificationCreate">The NotificationCreate data</param>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The incoming integer is cast to AssociationId without a range check. Unknown values
            // fall to the default branch.
            AssociationId assoc = (AssociationId)notificationCreate.AID_Int;
            switch (assoc)
            {
                case AssociationId.ReceptacleMatrix_m_spReceptacles:
                    // A create notification replaces the child only when there is none yet or its
                    // OID is still 0. A repeated notification for an already-populated child is
                    // ignored, and the existing instance is kept.
                    if ((_fieldReceptacles == null) || (_fieldReceptacles.OID == 0))
                    {
                        _fieldReceptacles = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Receptacle>(SessionInstance, notificationCreate, (IObject) this);
                    }
                    break;
                
                default:
                    // Association ids other than the Receptacles one are passed to the custom hook
                    // unchanged. This switch handles nothing else.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Process delete subobject update notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of the subobject to be deleted</param>
        /// <returns>
        /// true = delete notification has been processed, false = delete oid notification still has to be processed (by the custom class)
        /// </returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldReceptacles != null)
            {
                if (_fieldReceptacles.OID == nDeleteSubObjectOid)
                {
                    // The child is detached from the named server parent before the field is
                    // cleared, so both sides drop the reference together.
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldReceptacles);
                    }
                    _fieldReceptacles = null;
                    // True is returned only when the deleted OID is the Receptacles child. Every
                    // other OID is left for the custom handler to claim.
                    return true;
                }
            }
            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes the update notification
        /// </summary>
        /// <param name="notificationUpdate">The NotificationUpdate data</param>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in array order, so a later packet for the same property is
            // applied after an earlier one. An empty array changes nothing.
            for (int index = 0; index < notificationUpdate.Packets.Length; index++)
            {
                int version = notificationUpdate.Packets[index].Version;
                PropertyId dispId = (PropertyId)notificationUpdate.Packets[index].PropertyId_Int;
                switch (dispId)
                {
                    case PropertyId.ReceptacleMatrix_Receptacles:
                        // NewValue is cast directly. A value that is not a Receptacle throws
                        // InvalidCastException, and a null value is passed through as null.
                        SetVersionAndUpdate<Receptacle>(PropertyId.ReceptacleMatrix_Receptacles, version, ref _fieldReceptacles,
                            (Receptacle)notificationUpdate.Packets[index].NewValue);
                        break;
                    
                    default:
                        // Property ids not handled here, including the scalar properties that are
                        // always read from the server, go to the custom hook.
                        OnCustomProcessUpdateNotification(notificationUpdate.Packets[index]);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds an OID for this object.
        /// This call does not search into the children of this object.
        /// This method does not require the session connection to synchronize.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Returns the IObject reference matching the oid, null if oid not found.</returns>
        public override IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                // Only this start line is tied to debug logging. The result lines in the finally
                // block are always written.
                Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindObject({0})",nOid,OID);
            }
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The finally block also runs when InternalFindObject throws. In that case result
                // is still null, so a "did not find" line is logged next to the error entry.
                if (result != null)
                {
                    Logger.DoLog("ReceptacleMatrix[{2}].FindObject({0}) found object type: {1}",
                        nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ReceptacleMatrix[{1}].FindObject({0}) did not find Object",nOid,OID);
                }
            }
            return result;
        } // End FindObject

        /// <summary>
        /// Finds an OID for this object.
        /// This call searches into the children of this object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Returns the IObject reference matching the oid, null if oid not found.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindObjectDeep({0})",nOid,OID);
            }
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("ReceptacleMatrix[{2}].FindObjectDeep({0}) found object type: {1}",
                        nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ReceptacleMatrix[{1}].FindObjectDeep({0}) did not find Object",nOid,OID);
                }
            }
            return result;
        } // End FindObjectDeep

        /// <summary>
        /// Returns a dictionary of children domain objects for this class.  If parameter bOnlyIncludeLoaded is set to true,
        /// the call does not cause the child object on ther server to get loaded.
        /// This method does not require the session connection to synchronize.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to true, this call does not cause the child object on ther server to get loaded.</param>
        /// <param name="nHierarchyLevel">Pass to this call the current deep level of hierarchy your call is currently at.
        /// The very first call will start out with 0.  This number is used to know how deep to go into recursive calls.  For classes
        /// that belong to a catalog the deep may only go 1 level down.</param>
        /// <param name="dictServerObjects">Reference to a dictionary of children objects</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel,Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            // This check sits outside the try so that the finally block below, which reads
            // dictServerObjects.Count, is never reached with a null dictionary.
            if (null == dictServerObjects) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded, nHierarchyLevel,OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // This summary line is logged on every call, including failures, independent of
                // Logger.IsDebugEnabled.
                Logger.DoLog("ReceptacleMatrix[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        } // End GetChildServerObjects

        /// <summary>
        /// Returns a list of children sub objects for this class.
        /// This method does not require the session connection to synchronize.
        /// </summary>
        /// <param name="childObjects">List of children obects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (null == childObjects) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } // End GetChildSubObjects

        /// <summary>
        /// Finds the server object that is mapped to an OID.  Although the name of this method and the approach to
        /// implementing this method is the same for all domain classes, its behavior is not.  Each class contains
        /// its own custom code for determining which server object an OID maps to.  In some classes, depending on
        /// their role as a domain object, the behavior may be to ask the parent object what OID this object maps to.
        /// </summary>
        /// <param name="nServerObjectId">OID to find the server object for </param>
        /// <returns>A server object</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{1}]:FindServerObject({0})",nServerObjectId,OID);
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("ReceptacleMatrix[{2}].FindServerObject({0}) found object type: {1}",
                        nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ReceptacleMatrix[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID);
                }
            }
            return result;
        } // End FindServerObject

        /// <summary>
        /// This method looks at this object and returns true if it or any of its children are referenced in the hierarchy.
        /// In C#, this be done with the "Is" opertor for types, but the Visual Basic calling doesn't support this language
        /// construct, so another method is used to avoid using TypeOf().
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>True if the OID is in the hierarchy</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ReceptacleMatrix[{1}]:IsReferencedInHierarchy({0})",nOid,OID);
            }
            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("ReceptacleMatrix[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,retVal,OID);
            }
            return retVal;
        } // End IsReferencedInHierarchy
        #endregion Explicit Methods

        #region Implementation of IUndo interface

        /// <summary>
        /// Undo for the given operation
        /// </summary>
        /// <param name="operation">operation to revert</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read. No property of this class is reverted
            // here, so every id goes to OnCustomUndo, and its return value is written back into
            // that same entry.
            UndoProperty undo = operation[0];
            PropertyId id = undo.Id;
            object value = undo.Value;
            switch ( id ) 
            {
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }
            undo.Value = value;
        }
        #endregion Undo

        #region Internal Methods
        /// <summary>
        /// This method can be used to assist in searching the object hierarchy for a given OID
        /// Note:  This call does not search into the children of this object.  Thus the name InternalFindObject.
        /// This routine is used in FindObject which is recursive and needs to call itself and InternalFindObject
        /// depending on where in the list the call is made.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Returns the IObject reference matching the oid, null if oid not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object's own OID returns it before any child is searched.
                if (OID == nOid)
                {
                    return this;
                }
                else
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                    if (_fieldReceptacles != null)
                    {
                        // The child's own search runs first. The child's OID is compared as a
                        // fallback, and only after both fail is the custom hook asked.
                        result = _fieldReceptacles.InternalFindObject(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldReceptacles.OID == nOid)
                        {
                            return _fieldReceptacles;
                        }
                    }
                    result = OnInternalFindObject(nOid);
                    return result;
                }
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } // End InternalFindObject

        /// <summary>
        /// This method can be used to assist in searching the object hierarchy for a given OID
        /// Note:  This call does search into the children of this object.  Thus the name InternalFindObjectDeep.
        /// This routine is used in FindObjectDeep which is recursive and needs to call itself and InternalFindObjectDeep
        /// depending on where in the list the call is made.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>Returns the IObject reference matching the oid, null if oid not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if (OID == nOid)
                {
                    return this;
                }
                else
                {
                    if (_fieldReceptacles != null)
                    {
                        // The search order is the same as in InternalFindObject: the child's deep
                        // search, then the child's OID, then the hook.
                        result = _fieldReceptacles.InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldReceptacles.OID == nOid)
                        {
                            return _fieldReceptacles;
                        }
                    }
                    result = OnInternalFindObjectDeep(nOid);
                    return result;
                }
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } // End InternalFindObjectDeep

        /// <summary>
        /// Finds the server object that is mapped to an OID.  Although the name of this method and the approach to
        /// implementing this method is the same for all domain classes, its behavior is not.  Each class contains
        /// its own custom code for determining which server object an OID maps to.  In some classes, depending on
        /// their role as a domain object, the behavior may be to ask the parent object what OID this object maps to.
        /// </summary>
        /// <param name="nServerObjectId">OID to find the server object for </param>
        /// <returns>A server object</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                // This object's own OID is not compared here. Only the child and the custom hook
                // can supply the server object.
                if (_fieldReceptacles != null)
                {
                    result = _fieldReceptacles.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } // End InternalFindServerObject

        /// <summary>
        /// Returns a dictionary of children server objects for this class.  If parameter bOnlyIncludeLoaded is set to true,
        /// the call does not cause the child objects on ther server to get loaded.  This method should not be called directly, because
        /// it may not Synchronize the data properly.  Call GetChildServerObjects instead to manage synchronization.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to true, this call does not cause the child objects on ther server to get loaded.</param>
        /// <param name="nHierarchyLevel">Pass to this call the current deep level of hierarchy your call is currently at.
        /// The very first call will start out with 0.  This number is used to know how deep to go into recursive calls.  For classes
        /// that belong to a catalog the deep may only go 1 level down.</param>
        /// <param name="dictServerObjects">Reference to a dictionary of children objects</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel,Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment only affects what
                // children and the hook see. For example, a caller passing 0 sends 1 down, and its
                // own variable stays 0.
                nHierarchyLevel++;
                // Children that are resource objects are not descended into, so their server
                // objects are not collected here.
                if ((_fieldReceptacles != null) && (!_fieldReceptacles.IsResourceObject))
                {
                    _fieldReceptacles.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } // End InternalGetChildServerObjects

        /// <summary>
        /// Gets all children subobjects of this object.  This method should not be called directly, because
        /// it may not Synchronize the data properly.  Call GetChildSubObjects instead to manage synchronization.
        /// </summary>
        /// <param name="childObjects">List to receive the children objects of this object.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is built in pre-order. The
                // list is not checked for duplicates, and calling twice with the same list adds
                // the same objects twice.
                childObjects.Add(this);
                // Resource and named children are not expanded here. Only the matrix itself, a
                // plain Receptacles child and whatever the hook adds are collected.
                if ((_fieldReceptacles != null) && (!_fieldReceptacles.IsResourceObject) && (!_fieldReceptacles.IsNamedObject))
                {
                    _fieldReceptacles.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } // End InternalGetChildSubObjects

        /// <summary>
        /// This method does the actual looking at this object and returns true if it or any of its children
        /// is referenced in the hierarchy.  In C#, this be done with the "Is" opertor for types, but the
        /// Visual Basic calling doesn't support this language construct, so another method is used to avoid
        /// using TypeOf().
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>True if the OID is in the hierarchy</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // The own OID is checked first, then the child's hierarchy, then the child's OID,
                // and finally the custom hook.
                if (OID == nOid)
                {
                    return true;
                }
                else
                {
                    if (_fieldReceptacles != null)
                    {
                        if (_fieldReceptacles.InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                        else if (_fieldReceptacles.OID == nOid)
                        {
                            return true;
                        }
                    }
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (System.Exception exc)
            {
                Logger.DoLog("ReceptacleMatrix.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        } // End InternalIsReferencedInHierarchy

        #endregion Internal Methods
        #endregion
    }
}

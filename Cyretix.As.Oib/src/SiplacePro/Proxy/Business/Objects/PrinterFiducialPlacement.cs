namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Security.Permissions;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    //Derived
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

    [Serializable()]
    public sealed class PrinterFiducialPlacement : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo {

        #region Members

        private PrinterFiducialInfoType _fieldBoardFiducialInfo;
        private PrinterFiducialInfoType _fieldStencilFiducialInfo;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private bool _fieldPrintOnly;
        private bool _fieldDefinedOnBoard;
        private bool _fieldPanelFiducial;
        private bool _fieldComponentFiducial;
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender) {
            // A deserialized instance has no live session. It takes the session used for
            // deserialization before any cache or parent work is done.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Resource objects are re-registered in the static cache under their serialized OID.
            // The null check covers a deserialization session that is not set.
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored only after the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();

        }

        #endregion

        #region Constructors

        /// <summary>
        /// DO NOT USE this constructor unless you are only connected to one SPI adapter. Please use PrinterFiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterFiducialPlacement(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterFiducialPlacement()
        {
            using (new Log4NetRuntimeContextScope("PrinterFiducialPlacement()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterFiducialPlacement()");
                }

                int retryCount = 0;
                lock (LockObject)
                {
                    // The counter is advanced only inside ReliableChannelHelper through the ref
                    // argument. A successful call returns at once, and the loop ends when the
                    // counter reaches the session's MaxNumberOfRetryAttempts.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked not alive, calls go through
                            // ForceCheckAlive instead of the channel. The exception is during
                            // session initialization, where the channel call is attempted anyway.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                LoadData(GetChannel().Create());
                                // A successful call marks the service alive again, so the next
                                // operation on any object in this session goes directly to the
                                // channel.
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            //Service can be down because of some reasons like Restart OIB/ Word.
                            //It will check its availibility & will try.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterFiducialPlacement(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new object in the pool with no parameters. Use it instead of the other with too many parameters.
        /// </summary>
        public PrinterFiducialPlacement(Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterFiducialPlacement(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterFiducialPlacement()");
                }

                int retryCount = 0;
                lock (LockObject)
                {
                    // The retry loop is the same as in the parameterless constructor. The
                    // difference is that SessionInstance here is the session passed in, not a
                    // shared default.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // A new server-side object is created and its returned data is
                                // loaded into this instance. The OID and cache entries come from
                                // that data.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            //Service can be down because of some reasons like Restart OIB/ Word.
                            //It will check its availibility & will try.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterFiducialPlacement(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Internal Constructor for loading using Data Contract
        /// </summary>
        internal PrinterFiducialPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement data, IObject parent, Session session) : base(session)
        {
            // Set the parent (do not check members or add to parent as we are loading)
            SetParent(parent, true, true);

            // Data is loaded after the parent is set, and the object is added to the parent's
            // sub-object cache only after loading. This means it is cached with its final OID.
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor for loading using Data Contract with an AID
        /// </summary>
        internal PrinterFiducialPlacement(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            // Set the parent (do not check members or add to parent as we are loading)
            SetParent(parent, false, true);

            LoadData(data);
            // The association id is stored after loading, and OnUpdatedAssociation later sends it
            // as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal PrinterFiducialPlacement(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)

        {
            // Only need to check to add as we are creating client side
            // Set the parent
            SetParent(parent, false, true);

            // Objects created from a notification have no data contract, so the object type is set
            // here explicitly.
            UpdateObjectType(ObjectType.PrinterFiducialPlacement);

            // Process any updates in the notification
            if (notificationCreate.NotificationUpdate != null) {
                // The update carried with the create notification is applied to fields directly.
                // No server call or rollback entry is made.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Set to true, but server already set this
            IsLoaded = true;
            // The object is cached under the parent only after the notification's updates are
            // applied.
            AddToServerObjectSubObjectCache(parent);

        }

        internal PrinterFiducialPlacement(IObject parent, AssociationId aid, Session session) : base(session)

        {
            // Only need to check to add as we are creating client side
            // Set the parent
            SetParent(parent, false, true);

            // This constructor takes no data, so fields keep their defaults until a notification
            // or load fills them.
            UpdateObjectType(ObjectType.PrinterFiducialPlacement);
            _aid = aid;

            // Set to true, but server already set this
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }

        #endregion

        #region Overrides

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored silently, leaving the object unchanged.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement theData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement;
            if (theData != null)
            {
                LoadData(theData);
            }
        }


        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded only once. After they are loaded, every later
                // LoadData call, whether from Reload, LoadDataFromBase or a constructor, returns
                // here without changing any field. Only non-resource objects take fresh server
                // data.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }


                Logger.DoLog("Loading PrinterFiducialPlacement with OID: {0}", data.OID_Long);
                // IsLoaded stays false for the whole load and becomes true only on the last step.
                // If any step below throws, the object remains marked as not loaded and keeps
                // whatever fields were already copied.
                IsLoaded = false;

                // A negative OID that already has an entry in the session's MapOids table is
                // replaced by the mapped value before SetOid runs, so the object is identified and
                // cached under the mapped OID. A negative OID with no entry is kept as it is, and
                // a positive OID is never looked up.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) == true)
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Set the OID
                SetOid(data.OID_Long);

                base.LoadData(data);
                // The object is put in the newly-created cache under the OID set just above. That
                // OID may already have been remapped, so the cache key and OID_Long always agree.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                _fieldRefDesignator = data.RefDesignator;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldPrintOnly = data.PrintOnly;
                _fieldDefinedOnBoard = data.DefinedOnBoard;
                _fieldPanelFiducial = data.PanelFiducial;
                _fieldComponentFiducial = data.ComponentFiducial;
                if (data.BoardFiducialInfo != null) {
                    // When the existing board sub-object has the same OID and object type as the
                    // incoming data, it is refreshed in place. References other code holds to it
                    // then see the new values. A different OID or type replaces the instance
                    // through the helper, tied to this object under the board association.
                    if (_fieldBoardFiducialInfo != null && _fieldBoardFiducialInfo.OID_Long == data.BoardFiducialInfo.OID_Long && (ObjectType)_fieldBoardFiducialInfo.ObjectType == (ObjectType)data.BoardFiducialInfo.ObjectType_Int) {
                        _fieldBoardFiducialInfo.LoadData(data.BoardFiducialInfo as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType);
                    } else {
                        _fieldBoardFiducialInfo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType, PrinterFiducialInfoType>(SessionInstance, data.BoardFiducialInfo, this, AssociationId.PrinterFiducialPlacement_m_spBoardFiducialInfo, false);

                    }
                } else {
                    // Missing board data clears the reference, so a sub-object that the server no
                    // longer sends is dropped here rather than kept stale.
                    _fieldBoardFiducialInfo = null;
                }
                if (data.StencilFiducialInfo != null) {
                    // The stencil sub-object follows the same rule as the board one. It is reused
                    // in place only when both OID and object type match, and otherwise it is
                    // fetched or created under the stencil association.
                    if (_fieldStencilFiducialInfo != null && _fieldStencilFiducialInfo.OID_Long == data.StencilFiducialInfo.OID_Long && (ObjectType)_fieldStencilFiducialInfo.ObjectType == (ObjectType)data.StencilFiducialInfo.ObjectType_Int) {
                        _fieldStencilFiducialInfo.LoadData(data.StencilFiducialInfo as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType);
                    } else {
                        _fieldStencilFiducialInfo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialInfoType, PrinterFiducialInfoType>(SessionInstance, data.StencilFiducialInfo, this, AssociationId.PrinterFiducialPlacement_m_spStencilFiducialInfo, false);
                    }
                } else {
                    // Missing stencil data clears the reference, the same as for the board
                    // sub-object.
                    _fieldStencilFiducialInfo = null;
                }

                // Resource objects are also registered in the static cache, which is the same
                // registration deserialization performs.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.PrinterFiducialPlacement);
                // OnLoadDataComplete runs after all fields and sub-objects are set and before
                // IsLoaded becomes true. Hooks therefore see complete data while the object still
                // reports that it is not loaded.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// This method allows you to reload the data from the server.
        /// This can be useful if some other client has made changes or
        /// if a Set/Get of a property fails.
        /// </summary>
        public override void Reload() {
            using (new Log4NetRuntimeContextScope("Reload")) {
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterFiducialPlacement.Reload()");
                }
                int retry = 0;
                lock (LockObject) {
                    // The retry counter is shared by the liveness checks and the failed calls, so
                    // both count toward MaxNumberOfRetryAttempts.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);

                            } else {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterFiducialPlacement data;
                                // Data is fetched by this object's OID, its parent id and the
                                // owning server object id. All three must already be set by an
                                // earlier load.
                                data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // For resource objects that are already loaded, LoadData returns
                                // without applying the reloaded data.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch (System.ServiceModel.CommunicationException CommunicationException) {
                            //Service can be down because of some reasons like Restart OIB/ Word.
                            //It will check its availibility & will try.
                            ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
                        } catch (System.Net.Sockets.SocketException SocketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
                        } catch (Exception ex) {
                            Logger.DoLog("PrinterFiducialPlacement.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Private member for RefDesignator
        /// </summary>
        private string _fieldRefDesignator = "";
        /// <summary>
        /// Sets/Gets the RefDesignator property
        /// </summary>
        [RangeValue(255)]
        [DefaultValue("")]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string RefDesignator {
            get
            {
                return _fieldRefDesignator;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string RefDesignator"))
                {
                    // Setting the value the object already holds returns at once. No server call,
                    // transaction or rollback entry is made.
                    if (_fieldRefDesignator.Equals(value))
                    {
                        return;
                    }

                    // The transaction is committed only after the retry loop ends without an
                    // exception. An exception propagates out of the using block before Commit is
                    // reached.
                    using (TransactionScope __TransactionScope = new TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The order here matters. The server call comes first,
                                        // then the rollback record of the old value, then the
                                        // local field. If the server call throws, no rollback
                                        // entry is made and the field keeps its old value. The
                                        // rollback entry always holds the value from before the
                                        // change.
                                        GetChannel().set_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The value recorded for rollback is the one in effect
                                        // before this set. IUndo.Undo later swaps it back into the
                                        // field.
                                        RollbackManager.Set(_fieldRefDesignator, PropertyId.PrinterFiducialPlacement_RefDesignator, this);
                                        _fieldRefDesignator = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException)
                                {
                                    //Service can be down because of some reasons like Restart OIB/ Word.
                                    //It will check its availibility & will try.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException SocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterFiducialPlacement:string RefDesignator: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        __TransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Sets/Gets the BoardFiducialInfo property
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public PrinterFiducialInfoType BoardFiducialInfo {
            get
            {
                return _fieldBoardFiducialInfo;
            }
        }
        /// <summary>
        /// Sets/Gets the StencilFiducialInfo property
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public PrinterFiducialInfoType StencilFiducialInfo {
            get
            {
                return _fieldStencilFiducialInfo;
            }
        }
        /// <summary>
        /// Sets/Gets the OffsetX property
        /// </summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Assigning
                    // NaN over NaN, or -0.0 over 0.0, is therefore skipped without a server call.
                    if (_fieldOffsetX.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope __TransactionScope = new TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The value is sent to the server first and is stored
                                        // locally only after that call returns. The RangeValue
                                        // attribute above is not checked in this setter.
                                        GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The previous OffsetX is recorded so that an undo can
                                        // restore it.
                                        RollbackManager.Set(_fieldOffsetX, PropertyId.PrinterFiducialPlacement_OffsetX, this);
                                        _fieldOffsetX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException)
                                {
                                    //Service can be down because of some reasons like Restart OIB/ Word.
                                    //It will check its availibility & will try.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException SocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterFiducialPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        __TransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Sets/Gets the OffsetY property
        /// </summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    // The same equality rules as OffsetX apply. NaN equals NaN and 0.0 equals
                    // -0.0, so those assignments do nothing.
                    if (_fieldOffsetY.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope __TransactionScope = new TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The server call precedes the rollback record and the
                                        // field update. A failed call leaves both untouched.
                                        GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldOffsetY, PropertyId.PrinterFiducialPlacement_OffsetY, this);
                                        _fieldOffsetY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException)
                                {
                                    //Service can be down because of some reasons like Restart OIB/ Word.
                                    //It will check its availibility & will try.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException SocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterFiducialPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        __TransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Sets/Gets the PrintOnly property
        /// </summary>
        [DefaultValue(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool PrintOnly {
            get
            {
                return _fieldPrintOnly;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool PrintOnly"))
                {
                    // A bool that is already equal returns early. Toggling to the same value never
                    // reaches the server.
                    if (_fieldPrintOnly.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope __TransactionScope = new TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The server is updated before the local flag. The flag
                                        // changes only when the call succeeds.
                                        GetChannel().set_PrintOnly_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldPrintOnly, PropertyId.PrinterFiducialPlacement_PrintOnly, this);
                                        _fieldPrintOnly = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException)
                                {
                                    //Service can be down because of some reasons like Restart OIB/ Word.
                                    //It will check its availibility & will try.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException SocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterFiducialPlacement:bool PrintOnly: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        __TransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Sets/Gets the DefinedOnBoard property
        /// </summary>
        [DefaultValue(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool DefinedOnBoard {
            get
            {
                return _fieldDefinedOnBoard;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool DefinedOnBoard"))
                {
                    if (_fieldDefinedOnBoard.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope __TransactionScope = new TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The server is updated before the local flag and the
                                        // rollback record.
                                        GetChannel().set_DefinedOnBoard_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldDefinedOnBoard, PropertyId.PrinterFiducialPlacement_DefinedOnBoard, this);
                                        _fieldDefinedOnBoard = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException)
                                {
                                    //Service can be down because of some reasons like Restart OIB/ Word.
                                    //It will check its availibility & will try.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException SocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterFiducialPlacement:bool DefinedOnBoard: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        __TransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Sets/Gets the PanelFiducial property
        /// </summary>
        [DefaultValue(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool PanelFiducial {
            get
            {
                return _fieldPanelFiducial;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool PanelFiducial"))
                {
                    if (_fieldPanelFiducial.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope __TransactionScope = new TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The server is updated before the local flag and the
                                        // rollback record.
                                        GetChannel().set_PanelFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldPanelFiducial, PropertyId.PrinterFiducialPlacement_PanelFiducial, this);
                                        _fieldPanelFiducial = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException)
                                {
                                    //Service can be down because of some reasons like Restart OIB/ Word.
                                    //It will check its availibility & will try.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException SocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterFiducialPlacement:bool PanelFiducial: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        __TransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Sets/Gets the ComponentFiducial property
        /// </summary>
        [DefaultValue(false)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ComponentFiducial {
            get
            {
                return _fieldComponentFiducial;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool ComponentFiducial"))
                {
                    if (_fieldComponentFiducial.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope __TransactionScope = new TransactionScope(SessionInstance))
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
                                    }
                                    else
                                    {
                                        // The server is updated before the local flag and the
                                        // rollback record.
                                        GetChannel().set_ComponentFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldComponentFiducial, PropertyId.PrinterFiducialPlacement_ComponentFiducial, this);
                                        _fieldComponentFiducial = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException CommunicationException)
                                {
                                    //Service can be down because of some reasons like Restart OIB/ Word.
                                    //It will check its availibility & will try.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, CommunicationException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException SocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, SocketException, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("PrinterFiducialPlacement:bool ComponentFiducial: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        __TransactionScope.Commit();
                    }
                }
            }
        }

        #region OnUpdatedAssociation

        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterFiducialPlacement.OnUpdatedAssociation()");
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
                            }
                            else
                            {
                                // The association id is sent as its int value.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            //Service can be down because of some reasons like Restart OIB/ Word.
                            //It will check its availibility & will try.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterFiducialPlacement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region GetChannel

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterFiducialPlacement GetChannel()
        {
            // The channel is looked up by contract name for the current session on every call.
            // Objects in different sessions therefore reach different services.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterFiducialPlacement>("IPrinterFiducialPlacement", SessionInstance);
        }

        #endregion

        #region IProxy Members

        object IProxy.GetProxy()
        {
            // The raw service channel is returned, so calls made through it bypass the retry,
            // rollback and transaction handling of the setters.
            return GetChannel();
        }

        #endregion

        #region ProcessCreateNotification

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            switch ((AssociationId)notificationCreate.AID_Int) {
                case AssociationId.PrinterFiducialPlacement_m_spBoardFiducialInfo:
                    // A create notification fills the board slot only when it is empty or holds an
                    // object whose OID is still 0. A sub-object that already has a real OID is
                    // kept.
                    if (_fieldBoardFiducialInfo == null || _fieldBoardFiducialInfo.OID_Long == 0) {
                        _fieldBoardFiducialInfo = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterFiducialInfoType>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.PrinterFiducialPlacement_m_spStencilFiducialInfo:
                    // The same rule applies to the stencil slot. It is filled only when empty or
                    // when the held object's OID is 0.
                    if (_fieldStencilFiducialInfo == null || _fieldStencilFiducialInfo.OID_Long == 0) {
                        _fieldStencilFiducialInfo = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterFiducialInfoType>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    // Association ids other than the two sub-objects are passed to the custom
                    // hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        #endregion

        #region ProcessDeleteSubObjectNotification

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // When the deleted OID is the board sub-object, it is removed from the named server
            // parent, if there is one, and then cleared. Returning true reports that the
            // notification was handled here.
            if (_fieldBoardFiducialInfo != null && _fieldBoardFiducialInfo.OID_Long == nDeleteSubObjectOid) {
                if (ServerParentNamed != null) {
                    ServerParentNamed.RemoveSubObject(_fieldBoardFiducialInfo);
                }
                _fieldBoardFiducialInfo = null;
                return true;
            }
            // The stencil sub-object is checked only after the board one. An OID matching neither
            // goes to the custom hook, whose result is returned.
            if (_fieldStencilFiducialInfo != null && _fieldStencilFiducialInfo.OID_Long == nDeleteSubObjectOid) {
                if (ServerParentNamed != null) {
                    ServerParentNamed.RemoveSubObject(_fieldStencilFiducialInfo);
                }
                _fieldStencilFiducialInfo = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion

        #region ProcessUpdateNotification

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive, each with its own version. Several
            // changes to one property in a single notification are all passed through
            // SetVersionAndUpdate in sequence.
            foreach (var packet in notificationUpdate.Packets) {

                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int) {
                    case PropertyId.PrinterFiducialPlacement_RefDesignator:
                        // Fields are updated directly from the packet. No server call, transaction
                        // or rollback entry is made for server-originated changes.
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_RefDesignator, version, ref _fieldRefDesignator, (string)packet.NewValue);
                        break;
                    case PropertyId.PrinterFiducialPlacement_BoardFiducialInfo:
                        // NewValue must hold a PrinterFiducialInfoType or null, because any other
                        // type makes the cast throw InvalidCastException.
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_BoardFiducialInfo, version, ref _fieldBoardFiducialInfo, (PrinterFiducialInfoType)packet.NewValue);
                        break;
                    case PropertyId.PrinterFiducialPlacement_StencilFiducialInfo:
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_StencilFiducialInfo, version, ref _fieldStencilFiducialInfo, (PrinterFiducialInfoType)packet.NewValue);
                        break;
                    case PropertyId.PrinterFiducialPlacement_OffsetX:
                        // NewValue must be a boxed double. A boxed int or a null would make the
                        // unboxing cast throw.
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.PrinterFiducialPlacement_OffsetY:
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.PrinterFiducialPlacement_PrintOnly:
                        // NewValue must be a boxed bool. A null would make the unboxing cast throw
                        // NullReferenceException.
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_PrintOnly, version, ref _fieldPrintOnly, (bool)packet.NewValue);
                        break;
                    case PropertyId.PrinterFiducialPlacement_DefinedOnBoard:
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_DefinedOnBoard, version, ref _fieldDefinedOnBoard, (bool)packet.NewValue);
                        break;
                    case PropertyId.PrinterFiducialPlacement_PanelFiducial:
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_PanelFiducial, version, ref _fieldPanelFiducial, (bool)packet.NewValue);
                        break;
                    case PropertyId.PrinterFiducialPlacement_ComponentFiducial:
                        this.SetVersionAndUpdate(PropertyId.PrinterFiducialPlacement_ComponentFiducial, version, ref _fieldComponentFiducial, (bool)packet.NewValue);
                        break;
                    default:
                        // Property ids not handled above are passed to the custom hook, one packet
                        // at a time.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion


        #region FindObject

        /// <summary>
        /// This method allows searching for a child object based on OID
        /// Do not use this OID search method based on int. It can cause problems for objects
        /// with OID > Int32.MaxValue (2147483647). Please use the FindObject(long nOid) method
        /// instead.
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>The object found or null if the object is not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int is widened to long without loss, and negative values keep their sign.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This method allows searching for a child object based on OID
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>The object found or null if the object is not found</returns>
        public override IObject FindObject(long nOid)
        {

            IObject spObject = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting PrinterFiducialPlacement[{1}]:FindObject({0})", nOid, OID_Long);
            }

            // The search itself does not log. This wrapper adds the debug start line and the
            // outcome line.
            try
            {
                spObject = InternalFindObject(nOid);

            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterFiducialPlacement.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block runs even when the search throws. spObject is still null in
                // that case, so the log reports not found before the exception propagates.
                if (spObject != null)
                {
                    Logger.DoLog("PrinterFiducialPlacement[{2}].FindObject({0}) found object type: {1}", nOid, spObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterFiducialPlacement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return spObject;
        }

        /// <summary>
        /// This method allows searching for a child object based on OID.
        /// Do not use this OID search method based on int. It can cause problems for objects
        /// with OID > Int32.MaxValue (2147483647). Please use the FindObjectDeep(long nOid)
        /// method instead,
        /// What is the difference between FindObject and FindObjectDeep?  FindObjectDeep continues
        /// to search all child objects that have objects.  For example node->conveyorn->pallet. The
        /// search for node will search all child objects, where conveyorn might have child objects
        /// conveyorn1, conveyorn2, etc.  Pallet is also an child object of conveyorn.  FindObject
        /// just goes down one level to find what is in the OIDs.
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>The object found or null if the object is not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // The int is widened to long, and the search continues in the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method allows searching for a child object based on OID.
        /// What is the difference between FindObject and FindObjectDeep?  FindObjectDeep continues
        /// to search all child objects that have objects.  For example node->conveyorn->pallet. The
        /// search for node will search all child objects, where conveyorn might have child objects
        /// conveyorn1, conveyorn2, etc.  Pallet is also an child object of conveyorn.  FindObject
        /// just goes down one level to find what is in the OIDs.
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>The object found or null if the object is not found</returns>
        public override IObject FindObjectDeep(long nOid) {
            using (new Log4NetRuntimeContextScope("FindObjectDeep")) {

                IObject spObject = null;

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterFiducialPlacement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try {
                    spObject = InternalFindObjectDeep(nOid);

                } catch (Exception ex) {
                    Logger.DoLog("PrinterFiducialPlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                } finally {
                    // As in FindObject, a thrown search logs not found before the exception
                    // propagates.
                    if (spObject != null) {
                        Logger.DoLog("PrinterFiducialPlacement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, spObject.GetType().Name, OID_Long);
                    } else {
                        Logger.DoLog("PrinterFiducialPlacement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return spObject;
            }
        }

        #endregion

        #region GetChildServerObjects

        /// <summary>
        /// Call this to return a list of all the child objects of the current
        /// object that it owns.  For example, object A -> B - > C where the -->
        /// is an ownship relationship, B will be returned for object A.
        /// </summary>
        /// <param name="objects">A list of zero or more objects</param>
        /// <returns>The list of child objects</returns>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before the try block, so the finally block's log of
                // dictServerObjects.Count never sees a null dictionary.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                 }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting PrinterFiducialPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterFiducialPlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The logged count is the total size of the dictionary, including entries the
                    // caller added before this call.
                    Logger.DoLog("PrinterFiducialPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The null check keeps InternalGetChildSubObjects from failing on its first Add.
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
                Logger.DoLog("PrinterFiducialPlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region FindServerObject

        /// <summary>
        /// This method allows searching for a child object based on OID
        /// Do not use this OID search method based on int. It can cause problems for objects
        /// with OID > Int32.MaxValue (2147483647). Please use the FindServerObject(long nOid) method instead.
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>The object found or null if the object is not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The int is widened to long, and the search continues in the long overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method allows searching for a child object based on OID
        /// </summary>
        /// <param name="nOid">OID to search for</param>
        /// <returns>The object found or null if the object is not found</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {

            IObject spObject = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting PrinterFiducialPlacement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // No debug guard applies to the outcome log below, so it is written on every call.
                spObject = InternalFindServerObject(nServerObjectId);

            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterFiducialPlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (spObject != null)
                {
                    Logger.DoLog("PrinterFiducialPlacement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, spObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PrinterFiducialPlacement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return spObject;
        }

        #endregion

        #region IsReferencedInHierarchy

        /// <summary>
        /// Checks if an object is referenced anywhere in the object hierarchy
        /// of the current object
        /// Do not use this OID query method based on int. It can cause problems for objects
        /// with OID > Int32.MaxValue (2147483647). Please use the IsReferencedInHierarchy(long nOid) method instead.
        /// </summary>
        /// <param name="nOid">The oid to check against the current object's hierarchy</param>
        /// <returns>True if the OID is found in the object hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // The int is widened to long, and the check continues in the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if an object is referenced anywhere in the object hierarchy
        /// of the current object
        /// </summary>
        /// <param name="nOid">The oid to check against the current object's hierarchy</param>
        /// <returns>True if the OID is found in the object hierarchy</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReturnValue = false;

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting PrinterFiducialPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bReturnValue = InternalIsReferencedInHierarchy(nOid);

                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterFiducialPlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The result is logged in the finally block. After an exception it reports
                    // false.
                    Logger.DoLog("PrinterFiducialPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, OID_Long);
                }


                return bReturnValue;
            }
        }

        #endregion

        #region Undo

        /// <summary>
        /// Undo interface used for undo transactions
        /// </summary>
        /// <param name="operation">Undo transaction information</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is undone. Its stored value is swapped with
            // the current field value.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object origValue = property.Value;

            switch (id)
            {
                // Undo for property RefDesignator
                case PropertyId.PrinterFiducialPlacement_RefDesignator:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRefDesignator + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
                        string tempValue = _fieldRefDesignator;
                        // The stored value for RefDesignator may be null, and a null is assigned
                        // as is.
                        _fieldRefDesignator = (string)origValue;
                        origValue = tempValue;
                        break;
                    }
                // Undo for property OffsetX
                case PropertyId.PrinterFiducialPlacement_OffsetX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
                        double tempValue = _fieldOffsetX;
                        // The stored value must be a boxed double. A null or another boxed type
                        // makes this unboxing cast throw.
                        _fieldOffsetX = (double)origValue;
                        origValue = tempValue;
                        break;
                    }
                // Undo for property OffsetY
                case PropertyId.PrinterFiducialPlacement_OffsetY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
                        double tempValue = _fieldOffsetY;
                        _fieldOffsetY = (double)origValue;
                        origValue = tempValue;
                        break;
                    }
                // Undo for property PrintOnly
                case PropertyId.PrinterFiducialPlacement_PrintOnly:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPrintOnly.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
                        bool tempValue = _fieldPrintOnly;
                        // The stored value must be a boxed bool. Unboxing a null here throws
                        // NullReferenceException.
                        _fieldPrintOnly = (bool)origValue;
                        origValue = tempValue;
                        break;
                    }
                // Undo for property DefinedOnBoard
                case PropertyId.PrinterFiducialPlacement_DefinedOnBoard:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDefinedOnBoard.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
                        bool tempValue = _fieldDefinedOnBoard;
                        _fieldDefinedOnBoard = (bool)origValue;
                        origValue = tempValue;
                        break;
                    }
                // Undo for property PanelFiducial
                case PropertyId.PrinterFiducialPlacement_PanelFiducial:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPanelFiducial.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
                        bool tempValue = _fieldPanelFiducial;
                        _fieldPanelFiducial = (bool)origValue;
                        origValue = tempValue;
                        break;
                    }
                // Undo for property ComponentFiducial
                case PropertyId.PrinterFiducialPlacement_ComponentFiducial:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldComponentFiducial.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
                        bool tempValue = _fieldComponentFiducial;
                        _fieldComponentFiducial = (bool)origValue;
                        origValue = tempValue;
                        break;
                    }
                default:
                    // Property ids not listed above are handled by the custom undo hook, and its
                    // return value replaces origValue.
                    origValue = OnCustomUndo(id, origValue);
                    break;
            }
        }

        #endregion

        #region InternalFindObject

        /// <summary>
        /// Recursively searches all child objects for an object with the OID provided.  A derived #WSObject
        /// that contains a porperty that is an #OObject should over-ride this virtual function and add the
        /// following implementation after searching if the OID is not itself. A list member would just do
        /// the search inline instead.
        /// Do not use this OID search method based on int. It can cause problems for objects
        /// with OID > Int32.MaxValue (2147483647). Please use the InternalFindObject(long nOid) method instead.
        /// </summary>
        /// <param name="nOid">The OID to search for where the object tree begins at 'this'</param>
        /// <returns>The OID found or NULL if it is not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Recursively searches all child objects for an object with the OID provided.  A derived #WSObject
        /// that contains a porperty that is an #OObject should over-ride this virtual function and add the
        /// following implementation after searching if the OID is not itself. A list member would just do
        /// the search inline instead.
        /// </summary>
        /// <param name="nOid">The OID to search for where the object tree begins at 'this'</param>
        /// <returns>The OID found or NULL if it is not found</returns>
        public override IObject InternalFindObject(long nOid)
        {
            IObject spObject;

            try
            {
                // Search order is this object first, then the board sub-object, then the stencil
                // sub-object, then the custom hook. The first match wins, so a duplicate OID
                // resolves to the earliest one in that order.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject spFind = null;

                // Search property BoardFiducialInfo for the object
                if (_fieldBoardFiducialInfo != null)
                {
                    if (_fieldBoardFiducialInfo.OID_Long == nOid)
                    {
                        return _fieldBoardFiducialInfo;
                    }

                    // The board sub-object's own tree is searched before the stencil sub-object is
                    // examined at all.
                    spFind = ((InternalIObject)_fieldBoardFiducialInfo).InternalFindObject(nOid);
                    if (spFind != null)
                    {
                        return spFind;
                    }
                }
                // Search property StencilFiducialInfo for the object
                if (_fieldStencilFiducialInfo != null)
                {
                    if (_fieldStencilFiducialInfo.OID_Long == nOid)
                    {
                        return _fieldStencilFiducialInfo;
                    }

                    spFind = ((InternalIObject)_fieldStencilFiducialInfo).InternalFindObject(nOid);
                    if (spFind != null)
                    {
                        return spFind;
                    }
                }

                // The custom hook is reached only when neither sub-object tree holds the OID.
                spFind = OnInternalFindObject(nOid);
                spObject = spFind;

            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterFiducialPlacement.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

            return spObject;
        }

        #endregion

        #region IntenalFindObjectDeep

        /// <summary>
        /// Recursively searches all child including child objects objects for an object with 
        /// the OID provided.  
        /// </summary>
        /// <param name="nOid">The OID to search for where the object tree begins at 'this'</param>
        /// <returns>The OID found or NULL if it is not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Recursively searches all child including child objects objects for an object with 
        /// the OID provided. 
        /// </summary>
        /// <param name="nOid">The OID to search for where the object tree begins at 'this'</param>
        /// <returns>The OID found or NULL if it is not found</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {

                IObject spObject = null;
                //check of current object
                if (OID_Long == nOid)
                {
                    return this;
                }


                // Search property BoardFiducialInfo for the object
                if (_fieldBoardFiducialInfo != null)
                {
                    if (_fieldBoardFiducialInfo.OID_Long == nOid)
                    {
                        return _fieldBoardFiducialInfo;
                    }

                    spObject = ((InternalIObject)_fieldBoardFiducialInfo).InternalFindObjectDeep(nOid);
                    if (spObject != null)
                    {
                        return spObject;
                    }
                }
                // Search property StencilFiducialInfo for the object
                if (_fieldStencilFiducialInfo != null)
                {
                    if (_fieldStencilFiducialInfo.OID_Long == nOid)
                    {
                        return _fieldStencilFiducialInfo;
                    }

                    spObject = ((InternalIObject)_fieldStencilFiducialInfo).InternalFindObjectDeep(nOid);
                    if (spObject != null)
                    {
                        return spObject;
                    }
                }

                spObject = OnInternalFindObjectDeep(nOid);
                return spObject;

            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterFiducialPlacement.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region InternalFindServerObject

        /// <summary>
        /// Recursively searches all child objects for an object with the OID provided.  A derived #WSObject
        /// that contains a porperty that is an #OObject should over-ride this virtual function and add the
        /// following implementation after searching if the OID is not itself. A list member would just do
        /// the search inline instead.
        /// Do not use this OID search method based on int. It can cause problems for objects
        /// with OID > Int32.MaxValue (2147483647). Please use the InternalFindServerObject(long nOid) method instead.
        /// </summary>
        /// <param name="nOid">The OID to search for where the object tree begins at 'this'</param>
        /// <returns>The OID found or NULL if it is not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Recursively searches all child objects for an object with the OID provided.  A derived #WSObject
        /// that contains a porperty that is an #OObject should over-ride this virtual function and add the
        /// following implementation after searching if the OID is not itself. A list member would just do
        /// the search inline instead.
        /// </summary>
        /// <param name="nOid">The OID to search for where the object tree begins at 'this'</param>
        /// <returns>The OID found or NULL if it is not found</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {

                // This object itself is never compared against the server object id. Only the
                // sub-objects and the hook are searched.
                IObject spObject = null;

                // Search property BoardFiducialInfo for the object
                if (_fieldBoardFiducialInfo != null)
                {
                    spObject = ((InternalIObject)_fieldBoardFiducialInfo).InternalFindServerObject(nServerObjectId);
                    if (spObject != null)
                    {
                        return spObject;
                    }
                }
                // Search property StencilFiducialInfo for the object
                if (_fieldStencilFiducialInfo != null)
                {
                    spObject = ((InternalIObject)_fieldStencilFiducialInfo).InternalFindServerObject(nServerObjectId);
                    if (spObject != null)
                    {
                        return spObject;
                    }
                }

                spObject = OnInternalFindServerObject(nServerObjectId);
                return spObject;

            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterFiducialPlacement.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region InternalGetChildServerObjects

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is incremented on the local copy, so children are reported one level
                // below this object and the caller's value is unchanged.
                nHierarchyLevel++;

                // Resource sub-objects are skipped, so shared resources are not reported as
                // children of this placement.
                if (_fieldBoardFiducialInfo != null && _fieldBoardFiducialInfo.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldBoardFiducialInfo).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldStencilFiducialInfo != null && _fieldStencilFiducialInfo.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldStencilFiducialInfo).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the already incremented level, the same one the sub-objects
                // received.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterFiducialPlacement.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);

                // Named and resource sub-objects are left out, and only plain owned sub-objects
                // are walked.
                if (_fieldBoardFiducialInfo != null && _fieldBoardFiducialInfo.IsResourceObject == false && _fieldBoardFiducialInfo.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldBoardFiducialInfo).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldStencilFiducialInfo != null && _fieldStencilFiducialInfo.IsResourceObject == false && _fieldStencilFiducialInfo.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldStencilFiducialInfo).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterFiducialPlacement.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region InternalIsReferencedInHierarchy

        /// <summary>
        /// Returns true if the object with the OID provided is in the hierarchy of this object (searching child object,
        /// weak objects, etc.  A derived #WSObject that contains a porperty that is an #OObject should over-ride
        /// this virtual function and add the following implementation after searching if the OID is not itself. A
        /// list member would just do the search inline instead.
        /// Do not use this OID search method based on int. It can cause problems for objects
        /// with OID > Int32.MaxValue (2147483647). Please use the InternalIsReferencedInHierarchy(long nOid) method instead.
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>True if the OID is in the hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true if the object with the OID provided is in the hierarchy of this object (searching child object,
        /// weak objects, etc.  A derived #WSObject that contains a porperty that is an #OObject should over-ride
        /// this virtual function and add the following implementation after searching if the OID is not itself. A
        /// list member would just do the search inline instead.
        /// </summary>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>True if the OID is in the hierarchy</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object's own OID counts as referenced.
                if (OID_Long == nOid)
                {
                    return true;
                }

                // Search property BoardFiducialInfo for the object
                if (_fieldBoardFiducialInfo != null)
                {
                    if (_fieldBoardFiducialInfo.OID_Long == nOid)
                    {
                        return true;
                    }

                    // The board subtree is checked fully before the stencil sub-object.
                    if (((InternalIObject)_fieldBoardFiducialInfo).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Search property StencilFiducialInfo for the object
                if (_fieldStencilFiducialInfo != null)
                {
                    if (_fieldStencilFiducialInfo.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldStencilFiducialInfo).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // When neither sub-object tree references the OID, the custom hook decides the
                // result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterFiducialPlacement.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}

/*
 * Acts as a client-side proxy for a grid panel held by a remote service: each instance mirrors the
 * server object's values in local fields and sends every change through a service channel that it
 * looks up from the session on each call. Constructors, property accessors and Reload run their
 * server call inside the same retry loop, which checks whether the service is alive before each
 * attempt and marks it alive after a success. Setters report the change to the server, record the
 * old value with the rollback manager inside a transaction scope, and then update the field, so
 * IUndo.Undo can swap the value back later. Server data enters through LoadData, which maps
 * temporary OIDs, refreshes the session caches and clears the two object references so that
 * PanelType and Inkspot are resolved lazily. Update notifications and undo operations write the
 * same backing fields, and the Find and GetChild methods walk those two references depth first
 * before calling the base class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Grid panels are a means of defining collections of panels that can be processed together.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class GridPanel : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        #region Fields
        /// <summary>
        /// Backing fields for the primitive properties. Each holds the last value that LoadData
        /// copied from a contract, that a setter applied after a successful server call, that an
        /// update notification delivered, or that Undo restored. The getters return these fields
        /// directly with no server call, so they can be older than the server's current state until
        /// one of those paths runs.
        /// </summary>
        private double _fieldAngle;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private bool _fieldOmit;
        /// <summary>
        /// Cached proxy for the panel type reference. Null does not mean that no reference exists:
        /// LoadData clears this field while it keeps the OID in _fieldPanelTypeId, and the
        /// PanelType getter then fills it from the object cache or from the server on first read.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType _fieldPanelType;
        private bool _fieldCountAsAssembledPCB;
        /// <summary>
        /// Cached proxy for the inkspot reference. Like _fieldPanelType, LoadData sets it to null
        /// and the Inkspot getter resolves it later from the OID held in _fieldInkspotId.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement _fieldInkspot;
        private double _fieldOffsetZ;
        /// <summary>
        /// The two couplers hold the OIDs of the referenced objects apart from the cached proxies.
        /// LoadData and the setters call SetOID on them, and the getters read IsLoaded and IsEmpty
        /// to choose between a cache lookup and a server fetch. They are readonly and created once,
        /// so ProcessUpdateNotification and every setter work on the same coupler instance for the
        /// life of the object.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldPanelTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldInkspotId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        #endregion
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <remarks>Invalid argument values will result in exception messages. If you specify false or null for one of the obj req the object will create default values for the corresponding property.</remarks>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use GridPanel(ProxyA" +
            "rch.Session session) if you are connecting to more than one adapter.")]
        public GridPanel(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<bool> bOmit, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType objPanelType, System.Nullable<bool> bCountAsAssembledPCB, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement objInkspot, System.Nullable<double> dOffsetZ) {
            // The log line is built only when debug logging is on. The argument names appear
            // inside the string literal, so the log shows the signature text and not the values
            // that were passed.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel(dAngle,dOffsetX,dOffsetY,bOmit,objPanelType==null?0:objPanelType.OID,bC" +
                        "ountAsAssembledPCB,objInkspot==null?0:objInkspot.OID,dOffsetZ)");
            }
            // The transaction scope wraps the whole retry loop. Commit is reached only when the
            // loop ends without an exception, so a rethrown error leaves the using block without
            // committing anything.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // Retry loop shared by every server call in this class. With
                // MaxNumberOfRetryAttempts set to 3, the attempts run with counters 0, 1 and 2.
                // The counter is passed by ref to ForceCheckAlive and HandleCommunicationError, so
                // those helpers can change how many attempts remain. The loop ends on break after
                // success, on a rethrown exception, or when the counter reaches the limit.
                for (int nRetryAttempt = 0
                ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                ; nRetryAttempt++) {
                    try {
                        // When the session has flagged the service as dead and is not in its
                        // initialization phase, ForceCheckAlive probes the connection, and
                        // continue moves on to the next attempt without calling the service. That
                        // pass still uses up one attempt. During initialization the check is
                        // skipped and the call goes straight through.
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // A new contract object is built on every attempt. Only the arguments that
                        // carry a value are copied into it, so a null argument leaves that
                        // property at whatever the new contract holds, which the remark above
                        // describes as a default value for the property.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel();
                        if ((dAngle.HasValue == true)) {
                            data.Angle = dAngle.Value;
                        }
                        if ((dOffsetX.HasValue == true)) {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if ((dOffsetY.HasValue == true)) {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if ((bOmit.HasValue == true)) {
                            data.Omit = bOmit.Value;
                        }
                        // A reference argument is sent as two numbers: its own OID and the OID of
                        // its server parent, or 0 when it has no server parent. For example, a
                        // panel type with OID 42 under a server parent with OID 7 sends 42 and 7,
                        // and a panel type with no parent sends 42 and 0.
                        if ((objPanelType != null)) {
                            data.PanelType_Long = objPanelType.OID_Long;
                            data.PanelType_ServerOID_Long = ((objPanelType.ServerParent != null) 
                                        ? objPanelType.ServerParent.OID_Long
                                        : 0);
                        }
                        if ((bCountAsAssembledPCB.HasValue == true)) {
                            data.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
                        }
                        if ((objInkspot != null)) {
                            data.Inkspot_Long = objInkspot.OID_Long;
                            data.Inkspot_ServerOID_Long = ((objInkspot.ServerParent != null) 
                                        ? objInkspot.ServerParent.OID_Long
                                        : 0);
                        }
                        if ((dOffsetZ.HasValue == true)) {
                            data.OffsetZ = dOffsetZ.Value;
                        }
                        // CreateWithInitialData returns the server's copy of the new object.
                        // LoadData copies it into this instance, including an OID the server may
                        // have assigned. Setting IsServiceAlive to true after the call succeeds
                        // clears any earlier dead flag, so later calls on the same session skip
                        // the liveness probe.
                        this.LoadData(this.GetChannel().CreateWithInitialData(data));
                        this.SessionInstance.IsServiceAlive = true;
                        #region Successfully ran, break from for loop
                        break;
                        #endregion
                    }
                    catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                        // Communication and socket failures go to the helper instead of ending the
                        // loop, so the next pass retries unless the helper has moved the counter
                        // to the limit. Any other exception type falls through to the general
                        // handler below, which logs it and rethrows it at once, with no retry.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel(double? dAngle,double? dOffsetX,double? dOffsetY,bool? bOmit,ProxyBiz.Grid" +
                                "PanelType objPanelType,bool? bCountAsAssembledPCB,ProxyBiz.FiducialPlacement ob" +
                                "jInkspot,double? dOffsetZ): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw ;
                    }
                }
                // Commit is reached once the retry loop finishes without throwing, whether it
                // ended on success or because the attempts ran out.
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <remarks>Invalid argument values will result in exception messages. If you specify false or null for one of the obj req the object will create default values for the corresponding property.</remarks>
        public GridPanel(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<bool> bOmit, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType objPanelType, System.Nullable<bool> bCountAsAssembledPCB, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement objInkspot, System.Nullable<double> dOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // This overload runs the same create-with-initial-data sequence as the obsolete one
            // above. The only difference is that base(session) binds the object to the given
            // session, so SessionInstance, the channel lookup, the retry limit and the transaction
            // scope all use that session and not the default one.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel(dAngle,dOffsetX,dOffsetY,bOmit,objPanelType==null?0:objPanelType.OID,bC" +
                        "ountAsAssembledPCB,objInkspot==null?0:objInkspot.OID,dOffsetZ)");
            }
            // The scope is opened on the session passed to the constructor. Commit runs only if no
            // exception leaves the loop.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                for (int nRetryAttempt = 0
                ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                ; nRetryAttempt++) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // Each field is copied only when its argument is present. Passing all
                        // nulls yields a create call whose contract carries no caller values at
                        // all.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel();
                        if ((dAngle.HasValue == true)) {
                            data.Angle = dAngle.Value;
                        }
                        if ((dOffsetX.HasValue == true)) {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if ((dOffsetY.HasValue == true)) {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if ((bOmit.HasValue == true)) {
                            data.Omit = bOmit.Value;
                        }
                        // When the panel type's ServerParent is null, the server OID sent is 0. A
                        // non-null panel type is still linked by its own OID.
                        if ((objPanelType != null)) {
                            data.PanelType_Long = objPanelType.OID_Long;
                            data.PanelType_ServerOID_Long = ((objPanelType.ServerParent != null) 
                                        ? objPanelType.ServerParent.OID_Long
                                        : 0);
                        }
                        if ((bCountAsAssembledPCB.HasValue == true)) {
                            data.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
                        }
                        if ((objInkspot != null)) {
                            data.Inkspot_Long = objInkspot.OID_Long;
                            data.Inkspot_ServerOID_Long = ((objInkspot.ServerParent != null) 
                                        ? objInkspot.ServerParent.OID_Long
                                        : 0);
                        }
                        if ((dOffsetZ.HasValue == true)) {
                            data.OffsetZ = dOffsetZ.Value;
                        }
                        // The returned contract is loaded into this instance. If the server
                        // answered with a different OID than a local negative one, LoadData maps
                        // it through SessionInstance.MapOids.
                        this.LoadData(this.GetChannel().CreateWithInitialData(data));
                        this.SessionInstance.IsServiceAlive = true;
                        #region Successfully ran, break from for loop
                        break;
                        #endregion
                    }
                    catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                        // Only communication and socket errors are retried. Everything else is
                        // logged with the session-aware signature text and rethrown.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel(double? dAngle,double? dOffsetX,double? dOffsetY,bool? bOmit,ProxyBiz.Grid" +
                                "PanelType objPanelType,bool? bCountAsAssembledPCB,ProxyBiz.FiducialPlacement ob" +
                                "jInkspot,double? dOffsetZ, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
        #region Callbacks
        /// <summary>
        /// Called by the serializer once the whole object graph has been rebuilt. The object is
        /// first attached to the session reserved for deserialization, because the later cache
        /// registration and parent restoration both reach the session through this._session.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Resource objects are put back into the session's static non-server cache under their
            // OID, so lookups by OID return this deserialized instance. Other objects are not
            // registered here.
            if (((this._session != null) 
                        && (this.IsResourceObject == true))) {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parent links are restored last, after the session and cache registration are in
            // place.
            this.SetParentsAfterDeserialization();
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <remarks>Invalid argument values will result in exception messages.</remarks>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use GridPanel(ProxyA" +
            "rch.Session session) if you are connecting to more than one adapter.")]
        public GridPanel() {
            // The parameterless constructor asks the server to create the object with the server's
            // own defaults through Create() and takes no initial values. Unlike the constructors
            // that take values, it opens no transaction scope around the call.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel()");
            }
            for (int nRetryAttempt = 0
            ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
            ; nRetryAttempt++) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                        continue;
                    }
                    // Create() returns the new object's contract, and LoadData fills every field
                    // and both reference couplers from it.
                    this.LoadData(this.GetChannel().Create());
                    this.SessionInstance.IsServiceAlive = true;
                    #region Successfully ran, break from for loop
                    break;
                    #endregion
                }
                catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                    // Retryable failures are passed to the helper, which may adjust the attempt
                    // counter.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                }
                catch (System.Exception exception) {
                    // Any other error is logged with the constructor's name and rethrown, which
                    // ends construction with an exception.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw ;
                }
            }
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <remarks>Invalid argument values will result in exception messages.</remarks>
        public GridPanel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Same sequence as the parameterless constructor, but base(session) ties the new
            // object to the supplied session. The log text says GridPanel() even for this
            // overload.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel()");
            }
            for (int nRetryAttempt = 0
            ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
            ; nRetryAttempt++) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                        continue;
                    }
                    // The server creates the object, and its returned contract is loaded through
                    // LoadData. No transaction scope is involved.
                    this.LoadData(this.GetChannel().Create());
                    this.SessionInstance.IsServiceAlive = true;
                    #region Successfully ran, break from for loop
                    break;
                    #endregion
                }
                catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                }
                catch (System.Exception exception) {
                    // Non-communication errors end the loop at once and propagate to the caller
                    // after being logged.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw ;
                }
            }
        }
        
        /// <remarks>Involved when a invocation to a method cause a creation of a nonserver object.</remarks>
        internal GridPanel(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Used when data for an existing server object is already in hand, so no server call
            // is made. The parent is set first, LoadData then assigns the OID and fields, and only
            // after that is the object registered in the parent's sub-object cache, when its OID
            // is set.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <remarks>Involved when a invocation to a method cause a creation of a nonserver object.</remarks>
        internal GridPanel(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Differs from the previous internal constructor in the second SetParent flag and in
            // storing the association id. OnUpdatedAssociation later sends that id to the server.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <remarks>Involved when a invocation to a method cause a creation of a nonserver object.</remarks>
        internal GridPanel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            // Built from a creation notification and not from a data contract, so LoadData is not
            // called. The object type is set explicitly, and any update packets bundled with the
            // notification are applied through ProcessUpdateNotification so the fields receive
            // their values and versions.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
            #region Dirty fix for version in Create Notification
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            #endregion
            // IsLoaded is set by hand because LoadData, which normally sets it, is skipped here.
            // Registration in the parent's cache happens after the fields are populated.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <remarks>Involved when a invocation to a method cause a creation of a nonserver object.</remarks>
        internal GridPanel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Creates a placeholder tied to a parent and an association id with no data at all. It
            // is marked loaded, so its fields keep their type defaults (0, false, null references)
            // until an update notification or Reload changes them.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #region LoadDataFromBase
        /// <summary>
        /// Load the data contract from the base.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // The as cast yields null for any contract that is not a GridPanel contract, and the
            // method then does nothing. No exception is raised for the wrong type.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel dataTyped = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel);
            if ((dataTyped != null)) {
                this.LoadData(dataTyped);
            }
        }
        
        /// <summary>
        /// Load the data contract, used when a channel creates a new object.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel data) {
            // The lock on LockObject makes loads on one instance run one after another, so a
            // reader of IsLoaded never sees a half-copied set of fields from two loads mixed
            // together.
            lock (this.LockObject) {
                // A resource object is loaded only once: after IsLoaded becomes true, later calls
                // such as Reload or LoadDataFromBase return here without changing any field.
                if ((this.IsLoaded == true) 
                            && (this.IsResourceObject == true)) {
                    return ;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading GridPanel with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the fields are being replaced and returns to true
                // only at the end.
                this.IsLoaded = false;
                // Do this in case of that the server returns a different OID than the local one upon a create invocation.
                if (((data.OID_Long < 0) 
                            && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // OID.
                this.SetOid(data.OID_Long);
                // Load data from base class (ObjectBase).
                base.LoadData(data);
                // Update cache incase OID has changed due to server's answer from a create invatiation.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this); // Make sure to remove the connection to OID_Long (neg) and insert connection to pos OID.
                // Value types.
                this._fieldAngle = data.Angle;
                // The primitive values are copied straight from the contract, with no equality
                // check and no rollback entry, so a load discards any local value that differs
                // from the server's.
                this._fieldOffsetX = data.OffsetX;
                this._fieldOffsetY = data.OffsetY;
                this._fieldOmit = data.Omit;
                this._fieldCountAsAssembledPCB = data.CountAsAssembledPCB;
                this._fieldOffsetZ = data.OffsetZ;
                // Reference types. References can be lazy loaded.
                this._fieldPanelTypeId.SetOID(data.PanelType_Long, this.SessionInstance);
                this._fieldPanelType = null;
                this._fieldInkspotId.SetOID(data.Inkspot_Long, this.SessionInstance);
                this._fieldInkspot = null;
                // Resource objects are also placed in the session's static non-server cache under
                // their OID, which may now be the mapped positive OID.
                if ((this.IsResourceObject == true)) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // The object type is set on every load, so objects built through paths that do not
                // set it are also typed as GridPanel once loaded.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
                // The OnLoadDataComplete hook receives the raw contract while IsLoaded is still
                // false. IsLoaded becomes true only after the hook returns.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        #endregion
        #region Reload
        /// <summary>
        /// Tells object to reload all its values from SPR.
        /// </summary>
        public override void Reload() {
            // Reload replaces the local fields with the server's current state. It passes this
            // object's OID, its parent id and its server object id so the server can find the
            // object.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel.Reload()");
            }
            for (int nRetryAttempt = 0
            ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
            ; nRetryAttempt++) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                        continue;
                    }
                    // The reloaded contract goes through LoadData. For a resource object that is
                    // already loaded, LoadData returns early, so Reload changes nothing locally in
                    // that case.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel reloadedData = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                    this.LoadData(reloadedData);
                    this.SessionInstance.IsServiceAlive = true;
                    #region Successfully ran, break from for loop
                    break;
                    #endregion
                }
                catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                    // A failed reload is retried only for communication and socket errors.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                }
                catch (System.Exception exception) {
                    // Other errors leave the local fields as they were and are rethrown.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw ;
                }
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Angle of the grid panel
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle of the grid panel"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Angle {
            get {
                return this._fieldAngle;
            }
            set {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // either of those again makes no server call and no rollback entry.
                if ((this._fieldAngle.Equals(value) == true)) {
                    return ;
                }
                // Every effective change to Angle runs inside its own transaction scope, so the
                // rollback entry recorded below belongs to that scope.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // The order matters. The server is told first, the old value is then
                            // boxed and given to the rollback manager, and the field is changed
                            // last. If the server call throws, no rollback entry exists and the
                            // field keeps its old value, so local state still matches the server.
                            this.GetChannel().set_Angle_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.RollbackManager.Set(((System.Object)(this._fieldAngle)), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle, this);
                            this._fieldAngle = value;
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            // Retryable failures repeat the server call, and the rollback entry is
                            // recorded only once, on the attempt that succeeds.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            // A non-retryable error skips Commit and leaves _fieldAngle unchanged.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double Angle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset of the grid panel in X direction.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the grid panel in X direction."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX {
            get {
                return this._fieldOffsetX;
            }
            set {
                // An unchanged value, compared with double.Equals, ends the setter before any
                // scope or server call is created.
                if ((this._fieldOffsetX.Equals(value) == true)) {
                    return ;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // The server receives OffsetX first, the rollback manager then gets
                            // the old value under GridPanel_OffsetX, and the field is updated
                            // last. Undo later uses that property id to find the matching case.
                            this.GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.RollbackManager.Set(((System.Object)(this._fieldOffsetX)), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX, this);
                            this._fieldOffsetX = value;
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    // Commit runs after a successful pass or after the attempts run out.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset of the grid panel in Y direction
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the grid panel in Y direction"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY {
            get {
                return this._fieldOffsetY;
            }
            set {
                // Equal values, including two NaNs, are ignored.
                if ((this._fieldOffsetY.Equals(value) == true)) {
                    return ;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // Same order as the other primitive setters: server first, then the
                            // rollback record of the previous value, then the field.
                            this.GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.RollbackManager.Set(((System.Object)(this._fieldOffsetY)), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY, this);
                            this._fieldOffsetY = value;
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    // The transaction covers only this single property change.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True if the object will be skipped during placement process.  Default: False.  No" +
            "te: Using an inkspot means the placement machine makes the decision to place/not" +
            " place at runtime depending on whether it finds the inkspot or not."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Omit {
            get {
                return this._fieldOmit;
            }
            set {
                // The new value is compared with the stored flag, so setting the same value again
                // is a no-op with no server call.
                if ((this._fieldOmit.Equals(value) == true)) {
                    return ;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // The server accepts the new flag before the old one is recorded for
                            // rollback and the field is changed.
                            this.GetChannel().set_Omit_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.RollbackManager.Set(((System.Object)(this._fieldOmit)), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit, this);
                            this._fieldOmit = value;
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:bool Omit: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    // Commit follows the retry loop, and is skipped if a non-retryable exception
                    // escaped.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Reference to the GridPanelType
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the GridPanelType"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType PanelType {
            get {
                for (int nRetryAttempt = 0
                ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                ; nRetryAttempt++) {
                    // Resolution order for the reference: the cached proxy, then the session cache
                    // by the coupler's OID, then the server. Each step runs only if the previous
                    // one produced nothing.
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // Return of already loaded value.
                        if ((this._fieldPanelType != null)) {
                            return this._fieldPanelType;
                        }
                        // Try to retrieve object from cache by OID.
                        if ((this._fieldPanelTypeId.IsLoaded == true)) {
                            this._fieldPanelType = this.SessionInstance.ObjectCache.GetSubObject<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType>(this._fieldPanelTypeId.OID, false);
                        }
                        // Retrieve object from server.
                        if (((this._fieldPanelTypeId.IsEmpty == true) 
                                    || (this._fieldPanelType == null))) {
                            // The server reply is the referenced panel type's data, or null when
                            // none is assigned. A null reply leaves both the coupler and the
                            // cached field untouched, so every later read while no panel type is
                            // assigned repeats this server call.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType PanelType = this.GetChannel().get_PanelTypeNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            if ((PanelType != null)) {
                                this._fieldPanelTypeId.SetOID(PanelType.OID_Long, this.SessionInstance);
                                // The contract is turned into a proxy through
                                // GetOrCreateNonserverReference, with this object as parent and
                                // the named server parent passed along. The coupler is updated
                                // first so it matches the new proxy's OID.
                                this._fieldPanelType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType>(this.SessionInstance, PanelType, this, this.ServerParentNamed);
                            }
                        }
                        #region Successfully ran, break from for loop
                        // The break is reached on both the cache path and the server path. The
                        // early return above leaves the getter directly when the proxy was already
                        // cached.
                        break;
                        #endregion
                    }
                    catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:ProxyBiz.GridPanelType PanelType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw ;
                    }
                }
                // Reached after a break or once the attempts run out. The result is null when no
                // panel type could be resolved.
                return this._fieldPanelType;
            }
            set {
                // Two cases skip all work: the new value equals the cached proxy, or the coupler
                // has no OID and null is being assigned, so there is nothing to clear. For
                // example, setting null on a panel whose type was never loaded makes no server
                // call.
                if ((((this._fieldPanelType != null) 
                            && this._fieldPanelType.Equals(value)) 
                            || ((this._fieldPanelTypeId.IsLoaded == false) 
                            && (value == null)))) {
                    return ;
                }
                // The new object's session is checked against this object's session before any
                // server call or transaction begins.
                this.ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // A non-null value is linked by its OID through the Ref call. The
                            // coupler then takes that OID, and the previous proxy, which may be
                            // null, is recorded for rollback before it is replaced.
                            if ((value != null)) {
                                this.GetChannel().set_PanelTypeRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                this._fieldPanelTypeId.SetOID(value.OID_Long, this.SessionInstance);
                                this.RollbackManager.Set(this._fieldPanelType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType, this);
                                this._fieldPanelType = value;
                            }
                            else {
                                // A null value is sent as an empty long?, and the coupler is reset
                                // to OID 0. The old proxy is recorded for rollback and then
                                // removed from the named server parent's sub-objects, and the
                                // cached field is cleared.
                                this.GetChannel().set_PanelType_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(System.Nullable<long>));
                                this._fieldPanelTypeId.SetOID(0, this.SessionInstance);
                                this.RollbackManager.Set(this._fieldPanelType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType, this);
                                if ((this.ServerParentNamed != null)) {
                                    this.ServerParentNamed.RemoveSubObject(this._fieldPanelType);
                                }
                                this._fieldPanelType = null;
                            }
                            // The service is marked alive after either branch succeeds.
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:ProxyBiz.GridPanelType PanelType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    // Commit is reached once the loop ends without an exception escaping.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Determines if the panel itself represents a PCB. It indicates, which panels are counted in the trace data.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if the panel itself represents a PCB. It indicates, which panels are counte" +
            "d in the trace data."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool CountAsAssembledPCB {
            get {
                return this._fieldCountAsAssembledPCB;
            }
            set {
                // Equal flags end the setter with no server call.
                if ((this._fieldCountAsAssembledPCB.Equals(value) == true)) {
                    return ;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // The server call comes first, and the rollback entry and field change
                            // happen only after it succeeds.
                            this.GetChannel().set_CountAsAssembledPCB_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.RollbackManager.Set(((System.Object)(this._fieldCountAsAssembledPCB)), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB, this);
                            this._fieldCountAsAssembledPCB = value;
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:bool CountAsAssembledPCB: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    // One scope per change, committed after the loop.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Defines the inkspot of the grid panel. Null in case no inkspot is assigned
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the inkspot of the grid panel. Null in case no inkspot is assigned"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement Inkspot {
            get {
                for (int nRetryAttempt = 0
                ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                ; nRetryAttempt++) {
                    // The inkspot is resolved the same way as PanelType: cached proxy first, then
                    // the session cache via _fieldInkspotId, then the server. The only difference
                    // is the attribute, which marks it as an aggregate and not a reference.
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // Return of already loaded value.
                        if ((this._fieldInkspot != null)) {
                            return this._fieldInkspot;
                        }
                        // Try to retrieve object from cache by OID.
                        if ((this._fieldInkspotId.IsLoaded == true)) {
                            this._fieldInkspot = this.SessionInstance.ObjectCache.GetSubObject<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this._fieldInkspotId.OID, false);
                        }
                        // Retrieve object from server.
                        if (((this._fieldInkspotId.IsEmpty == true) 
                                    || (this._fieldInkspot == null))) {
                            // A null reply means no inkspot is assigned, which the property
                            // documentation also gives as the meaning of null. Nothing is cached
                            // in that case, so each read repeats the call.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement Inkspot = this.GetChannel().get_InkspotNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            this.SessionInstance.IsServiceAlive = true;
                            if ((Inkspot != null)) {
                                this._fieldInkspotId.SetOID(Inkspot.OID_Long, this.SessionInstance);
                                // The coupler is set to the reply's OID before the proxy is
                                // created or fetched from the cache with this object as parent.
                                this._fieldInkspot = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, Inkspot, this, this.ServerParentNamed);
                            }
                        }
                        #region Successfully ran, break from for loop
                        break;
                        #endregion
                    }
                    catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:ProxyBiz.FiducialPlacement Inkspot: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw ;
                    }
                }
                // Null after the loop means either that no inkspot is assigned or that the
                // attempts ran out.
                return this._fieldInkspot;
            }
            set {
                // The setter skips work when the same proxy is assigned again, or when null is
                // assigned while the coupler has no OID.
                if ((((this._fieldInkspot != null) 
                            && this._fieldInkspot.Equals(value)) 
                            || ((this._fieldInkspotId.IsLoaded == false) 
                            && (value == null)))) {
                    return ;
                }
                // Session check first, so an object from another session is rejected before
                // anything reaches the server.
                this.ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            if ((value != null)) {
                                // The inkspot is linked by OID, and the previous proxy is kept for
                                // rollback before it is replaced.
                                this.GetChannel().set_InkspotRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                this._fieldInkspotId.SetOID(value.OID_Long, this.SessionInstance);
                                this.RollbackManager.Set(this._fieldInkspot, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot, this);
                                this._fieldInkspot = value;
                            }
                            else {
                                // Clearing sends an empty long?, resets the coupler to 0 and
                                // detaches the old proxy from the named server parent before
                                // dropping it.
                                this.GetChannel().set_Inkspot_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(System.Nullable<long>));
                                this._fieldInkspotId.SetOID(0, this.SessionInstance);
                                this.RollbackManager.Set(this._fieldInkspot, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot, this);
                                if ((this.ServerParentNamed != null)) {
                                    this.ServerParentNamed.RemoveSubObject(this._fieldInkspot);
                                }
                                this._fieldInkspot = null;
                            }
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:ProxyBiz.FiducialPlacement Inkspot: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    // Commit follows the retry loop.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset of the grid panel in Z direction.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the grid panel in Z direction."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ {
            get {
                return this._fieldOffsetZ;
            }
            set {
                // Unchanged values, compared with double.Equals, are ignored.
                if ((this._fieldOffsetZ.Equals(value) == true)) {
                    return ;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // The server first, then the rollback record, then the field, so a
                            // failed call leaves OffsetZ unchanged.
                            this.GetChannel().set_OffsetZ_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.RollbackManager.Set(((System.Object)(this._fieldOffsetZ)), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ, this);
                            this._fieldOffsetZ = value;
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    // Commit after the loop.
                    transactionScope.Commit();
                }
            }
        }
        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Name {
            get {
                // Name has no backing field. Every read is a server call, and the result is null
                // if the loop ends without an answer.
                string Name = null;
                for (int nRetryAttempt = 0
                ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                ; nRetryAttempt++) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // The name is fetched with the same three ids the other accessors use.
                        Name = this.GetChannel().get_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        this.SessionInstance.IsServiceAlive = true;
                        #region Successfully ran, break from for loop
                        break;
                        #endregion
                    }
                    catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw ;
                    }
                }
                return Name;
            }
            set {
                // Unlike the other setters, this one does no equality check and records no
                // rollback entry. Every assignment reaches the server, and IUndo.Undo has no case
                // for Name.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    for (int nRetryAttempt = 0
                    ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                    ; nRetryAttempt++) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                                continue;
                            }
                            // The name goes to the server, and nothing is stored locally.
                            this.GetChannel().set_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                            this.SessionInstance.IsServiceAlive = true;
                            #region Successfully ran, break from for loop
                            break;
                            #endregion
                        }
                        catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                        }
                        catch (System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw ;
                        }
                    }
                    // Commit follows the loop.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Returns the overall grid panel height.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns the overall grid panel height."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public double Height {
            get {
                // Height is computed on the server and read on every access. It keeps 0 if no
                // attempt succeeds.
                double Height = 0;
                for (int nRetryAttempt = 0
                ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
                ; nRetryAttempt++) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                            continue;
                        }
                        // The three ids identify the panel to the server for the height query.
                        Height = this.GetChannel().get_Height_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        this.SessionInstance.IsServiceAlive = true;
                        #region Successfully ran, break from for loop
                        break;
                        #endregion
                    }
                    catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                    }
                    catch (System.Exception exception) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double Height: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                        throw ;
                    }
                }
                return Height;
            }
        }
        #endregion
        #region Methods
        /// <remarks>Cannot be overriden since it is not the parent that is updated but the items within the association. Hopefully we will fence these when associations are overridden.</remarks>
        protected override void OnUpdatedAssociation() {
            // Runs when an association this object belongs to has changed. It sends the
            // association id to the server with the same retry loop, but without a transaction
            // scope.
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel.OnUpdatedAssociation()");
            }
            for (int nRetryAttempt = 0
            ; (nRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
            ; nRetryAttempt++) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempt);
                        continue;
                    }
                    // _aid is cast to int for the call. It is set only by the two internal
                    // constructors that take an AssociationId, and otherwise keeps its default.
                    this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(this._aid)));
                    this.SessionInstance.IsServiceAlive = true;
                    #region Successfully ran, break from for loop
                    break;
                    #endregion
                }
                catch (System.ServiceModel.CommunicationException serviceModelCommunicationException) {
                    // Retryable failures repeat the notification to the server.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, serviceModelCommunicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, socketException, this.SessionInstance);
                }
                catch (System.Exception exception) {
                    // Other errors are logged and rethrown.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw ;
                }
            }
        }
        
        /// <summary>
        /// The channel is looked up on each call and not stored, so every server operation uses
        /// whatever channel the session manager currently holds for the "IGridPanel" contract in
        /// this object's session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPanel GetChannel() {
            // Get channel.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPanel>("IGridPanel", this.SessionInstance);
        }
        
        /// <summary>
        /// The channel returned is the same one the property accessors use.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Creation notifications for sub-objects are passed on whole to the custom hook. The AID
        /// read here is not used further in this method.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            int nAid = notificationCreate.AID_Int;
            this.OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// Deletion of a sub-object is handled entirely by the custom hook, and its result is
        /// returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <remarks>The object type is replaced with a factory operation that calls LoadData on a certain class that has its own ProcessUpdateNotification that will handle all properties. Hence ONE place to handle recievd updates from server.</remarks>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Packets are applied in the order they arrive, and each is routed by its property id.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                int version = updatePacket.Version;
                // SetVersionAndUpdate receives the packet's version and a ref to the backing
                // field, so the field is written there and not through the property setter. That
                // means no server call and no rollback entry.
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(updatePacket.PropertyId_Int))) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle:
                        // NewValue is unboxed with a direct cast, so a boxed value of any other
                        // type, such as a boxed float for a double property, throws
                        // InvalidCastException.
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle, version, ref this._fieldAngle, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX, version, ref this._fieldOffsetX, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY, version, ref this._fieldOffsetY, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit:
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit, version, ref this._fieldOmit, ((bool)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType:
                        // Reference packets carry the referenced object's OID as a long. The
                        // coupler is passed together with the cached proxy field so both can be
                        // updated.
                        this.SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType, version, ref this._fieldPanelType, this._fieldPanelTypeId, ((long)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB:
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB, version, ref this._fieldCountAsAssembledPCB, ((bool)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot:
                        // The inkspot reference is updated the same way, with its own coupler.
                        this.SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot, version, ref this._fieldInkspot, this._fieldInkspotId, ((long)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ, version, ref this._fieldOffsetZ, ((double)(updatePacket.NewValue)));
                        break;
                    // Property ids this class does not handle go to the custom hook one packet at
                    // a time.
                    default:
                        this.OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <param name="nOid">
        /// The object being searched for.
        ///  Identified by Oid.
        /// </param>
        /// <returns>
        /// The object found in the hierarchy.
        ///  Returns null if no object was found.
        /// </returns>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // The int OID is widened to long, which loses nothing (123 becomes 123L), and the call
            // then takes the long overload.
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <param name="nOid">
        /// The object being searched for.
        ///  Identified by Oid.
        /// </param>
        /// <returns>
        /// The object found in the hierarchy.
        ///  Returns null if no object was found.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            // Wraps InternalFindObject with logging. The finally block logs the outcome whether or
            // not debug is enabled, and after an exception it logs "did not find", because the
            // result variable is still null.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try {
                // The search checks this object, then the panel type and its subtree, then the
                // inkspot and its subtree, and then the base hook.
                FindObject = this.InternalFindObject(nOid);
                return FindObject;
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
            finally {
                if ((FindObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}].FindObject({0}) found object type: {1}", nOid, FindObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <param name="nOid">
        /// The object being searched for.
        ///  Identified by Oid.
        /// </param>
        /// <returns>
        /// The object found in the hierarchy.
        ///  Returns null if no object was found.
        /// </returns>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            // The int id is widened to long before delegating.
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <param name="nOid">
        /// The object being searched for.
        ///  Identified by Oid.
        /// </param>
        /// <returns>
        /// The object found in the hierarchy.
        ///  Returns null if no object was found.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            // Same wrapper shape as FindObject, but the call goes through InternalFindObjectDeep.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try {
                // Recursion uses the deep variant on both references, so the whole hierarchy below
                // them is searched.
                FindObjectDeep = this.InternalFindObjectDeep(nOid);
                return FindObjectDeep;
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
            finally {
                if ((FindObjectDeep != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, FindObjectDeep.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Get all child objects that are stored on the server.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// If true only include objects that have been loaded.
        ///  I.E If handle of object is pointing to null do not count as a child.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// The hierarchy level at which the search starts.
        ///  The highest level is 0.
        /// </param>
        /// <param name="dictServerObjects">
        /// Out collection. Use input not null collection so that existing objects can be added to collection.
        ///  The items are added in the order they are found i.e. depth first.
        ///  Key:
        ///  Server object.
        ///  Value:
        ///  Hierarchy level where server object was found in.
        /// The hierarchy level where first server object subject is found is 1.
        /// The caller must create a new dictionary even if it is not used.
        /// </param>
        /// <remarks>
        /// If no child objects were found the out collection returns an empty collection not null.
        /// </remarks>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The collection must be supplied by the caller. Null is rejected before any logging
            // or traversal.
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try {
                // Found server objects are added to the caller's dictionary, and nothing is
                // returned.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
            finally {
                // The count logged includes entries that were in the dictionary before the call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Get all child objects that are stored in a local sub object cache.
        /// </summary>
        /// <param name="childObjects">
        /// Out collection. Use input not null collection so that existing objects can be added to collection.
        ///  The caller must create a new collection even if it wont contain child objects.
        /// </param>
        /// <remarks>
        /// If no child objects were found the out collection returns an empty collection not null.
        /// </remarks>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // The list must be supplied, and null throws before any traversal.
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                // The traversal always adds this object first, so the list grows by at least one
                // entry on success.
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <param name="nServerObjectId">
        /// The object being searched for.
        ///  Identified by Oid.
        /// </param>
        /// <returns>
        /// The object found in the hierarchy.
        ///  Returns null if no object was found.
        /// </returns>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // The id is widened from int to long.
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <param name="nServerObjectId">
        /// The object being searched for.
        ///  Identified by Oid.
        /// </param>
        /// <returns>
        /// The object found in the hierarchy.
        ///  Returns null if no object was found.
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            // Logs the outcome in finally. A thrown exception is logged as "did not find" before
            // being rethrown.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject = null;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try {
                // This object's own OID is not compared, and only the references and the hook are
                // searched.
                FindServerObject = this.InternalFindServerObject(nServerObjectId);
                return FindServerObject;
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
            finally {
                if ((FindServerObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, FindServerObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <param name="nOid">
        /// Identified by System.Convert.ToInt64{Proxy_INT_TO_LONG}.
        /// </param>
        /// <returns>
        /// True if the object is is being referenced.
        /// </returns>
        /// <remarks>
        /// The search will be performed on the entire hierarchy but will end when object is found.
        /// </remarks>
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            // The OID is widened to long before delegating.
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Session is required if you are conencted to more than one adapter. Connect to the correct one by getting/creating a session object: Session session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetSession(...);.
        /// </summary>
        /// <param name="nOid">
        /// Identified by System.Convert.ToInt64{Proxy_INT_TO_LONG}.
        /// </param>
        /// <returns>
        /// True if the object is is being referenced.
        /// </returns>
        /// <remarks>
        /// The search will be performed on the entire hierarchy but will end when object is found.
        /// </remarks>
        public override bool IsReferencedInHierarchy(long nOid) {
            // The result stays false unless the internal search returns true. The finally block
            // logs that value even when an exception is propagating.
            bool IsReferencedInHierarchy = false;
            if ((Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled == true)) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try {
                // The search stops at the first match found in this object, its references or the
                // hook.
                IsReferencedInHierarchy = this.InternalIsReferencedInHierarchy(nOid);
                return IsReferencedInHierarchy;
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, IsReferencedInHierarchy, this.OID_Long);
            }
        }
        
        /// <summary>
        /// Only the first property entry of the undo operation is applied. The stored value is
        /// swapped into the matching field, and no server call is made here. For example, with
        /// Angle at 90 and a stored value of 45, the field becomes 45.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId PropertyId = undoProperty.Id;
            System.Object value = undoProperty.Value;
            // Each case logs the current and the stored value, then swaps them through a local
            // copy.
            switch (PropertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (PropertyId 
                                    + ("] Value ] [" 
                                    + (this._fieldAngle 
                                    + ("] Orig Value = [" 
                                    + (value + "]."))))))))))), "Undo");
                    System.Object saveFieldAngle = this._fieldAngle;
                    // A stored value that is not a boxed double throws on this cast.
                    this._fieldAngle = ((double)(value));
                    value = saveFieldAngle;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (PropertyId 
                                    + ("] Value ] [" 
                                    + (this._fieldOffsetX 
                                    + ("] Orig Value = [" 
                                    + (value + "]."))))))))))), "Undo");
                    System.Object saveFieldOffsetX = this._fieldOffsetX;
                    this._fieldOffsetX = ((double)(value));
                    value = saveFieldOffsetX;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (PropertyId 
                                    + ("] Value ] [" 
                                    + (this._fieldOffsetY 
                                    + ("] Orig Value = [" 
                                    + (value + "]."))))))))))), "Undo");
                    System.Object saveFieldOffsetY = this._fieldOffsetY;
                    this._fieldOffsetY = ((double)(value));
                    value = saveFieldOffsetY;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (PropertyId 
                                    + ("] Value ] [" 
                                    + (this._fieldOmit.ToString() 
                                    + ("] Orig Value = [" 
                                    + (value + "]."))))))))))), "Undo");
                    System.Object saveFieldOmit = this._fieldOmit;
                    // The stored value must be a boxed bool for the Omit case.
                    this._fieldOmit = ((bool)(value));
                    value = saveFieldOmit;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (PropertyId 
                                    + ("] Value ] [" 
                                    + (this._fieldPanelType + ("] Orig Value = [" 
                                    + (value + "]."))))))))))), "Undo");
                    // The old proxy is detached, and its parent cleared, only when it is a
                    // different object from the one being restored. The comparison is by reference
                    // identity, not by Equals.
                    if (((this._fieldPanelType != null) 
                                && ((System.Object)(this._fieldPanelType) != (System.Object)(value)))) {
                        // If we had this value (and it is contained in cache) then remove with a cascade from becoming parent null.
                        this._fieldPanelType.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // The current proxy is kept before the restored one takes its place.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType saveFieldPanelType = this._fieldPanelType;
                    this._fieldPanelType = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType)(value));
                    // A restored non-null proxy is made a child of this object again and
                    // registered in the sub-object cache, which reverses the detach done when the
                    // reference was changed.
                    if ((this._fieldPanelType != null)) {
                        this._fieldPanelType.SetParent(this, false, true);
                        this._fieldPanelType.AddToServerObjectSubObjectCache(this);
                    }
                    value = saveFieldPanelType;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (PropertyId 
                                    + ("] Value ] [" 
                                    + (this._fieldCountAsAssembledPCB.ToString() 
                                    + ("] Orig Value = [" 
                                    + (value + "]."))))))))))), "Undo");
                    System.Object saveFieldCountAsAssembledPCB = this._fieldCountAsAssembledPCB;
                    this._fieldCountAsAssembledPCB = ((bool)(value));
                    value = saveFieldCountAsAssembledPCB;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (PropertyId 
                                    + ("] Value ] [" 
                                    + (this._fieldInkspot + ("] Orig Value = [" 
                                    + (value + "]."))))))))))), "Undo");
                    // Same identity check as for PanelType, applied to the inkspot proxy.
                    if (((this._fieldInkspot != null) 
                                && ((System.Object)(this._fieldInkspot) != (System.Object)(value)))) {
                        // If we had this value (and it is contained in cache) then remove with a cascade from becoming parent null.
                        this._fieldInkspot.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement saveFieldInkspot = this._fieldInkspot;
                    this._fieldInkspot = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement)(value));
                    // The restored inkspot is re-parented under this object and cached again.
                    if ((this._fieldInkspot != null)) {
                        this._fieldInkspot.SetParent(this, false, true);
                        this._fieldInkspot.AddToServerObjectSubObjectCache(this);
                    }
                    value = saveFieldInkspot;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog((("Object [" 
                                    + (this.ObjectTypeName + ("] OID [" 
                                    + (this.OID_Long + ("] PropertyId [" 
                                    + (PropertyId 
                                    + ("] Value ] [" 
                                    + (this._fieldOffsetZ 
                                    + ("] Orig Value = [" 
                                    + (value + "]."))))))))))), "Undo");
                    System.Object saveFieldOffsetZ = this._fieldOffsetZ;
                    this._fieldOffsetZ = ((double)(value));
                    value = saveFieldOffsetZ;
                    break;
                default:
                    // Property ids without a case here are passed to the custom undo hook.
                    value = this.OnCustomUndo(PropertyId, value);
                    break;
            }
        }
        
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            // The OID is widened to long.
            return this.InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Search order, stopping at the first match: this object's OID, the panel type's OID, the
        /// panel type's subtree, the inkspot's OID, the inkspot's subtree, and finally the
        /// OnInternalFindObject hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject = null;
            try {
                #region Check if this object is the parent.
                if ((this.OID_Long == nOid)) {
                    InternalFindObject = this;
                    return InternalFindObject;
                }
                #endregion
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObejct = null;
                #region Check if this object has local sub objects.
                // Only proxies already cached are searched. A reference known only by its coupler
                // OID is not loaded from the server here.
                if ((this._fieldPanelType != null)) {
                    if ((this._fieldPanelType.OID_Long == nOid)) {
                        InternalFindObject = this._fieldPanelType;
                        return InternalFindObject;
                    }
                    foundObejct = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldPanelType)).InternalFindObject(nOid);
                    if ((foundObejct != null)) {
                        InternalFindObject = foundObejct;
                        return InternalFindObject;
                    }
                }
                if ((this._fieldInkspot != null)) {
                    if ((this._fieldInkspot.OID_Long == nOid)) {
                        InternalFindObject = this._fieldInkspot;
                        return InternalFindObject;
                    }
                    foundObejct = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldInkspot)).InternalFindObject(nOid);
                    if ((foundObejct != null)) {
                        InternalFindObject = foundObejct;
                        return InternalFindObject;
                    }
                }
                #endregion
                #region Not a OID of this object or a local or server parent therefore look in local objects.
                // Reached when nothing local matched. The hook's result, possibly null, becomes
                // the return value.
                foundObejct = this.OnInternalFindObject(nOid);
                InternalFindObject = foundObejct;
                #endregion
            }
            catch (System.Exception exception) {
                // Errors from the child or hook searches are logged under this class's name and
                // rethrown.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
            return InternalFindObject;
        }
        
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            // The OID is widened to long.
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Follows the same order as InternalFindObject but calls InternalFindObjectDeep on each
        /// reference and then the deep hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                #region Check if this object is the parent.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObejct = null;
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                // Unloaded references, those with a null cached proxy, are skipped and not
                // fetched.
                if ((this._fieldPanelType != null)) {
                    if ((this._fieldPanelType.OID_Long == nOid)) {
                        return this._fieldPanelType;
                    }
                    foundObejct = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldPanelType)).InternalFindObjectDeep(nOid);
                    if ((foundObejct != null)) {
                        return foundObejct;
                    }
                }
                if ((this._fieldInkspot != null)) {
                    if ((this._fieldInkspot.OID_Long == nOid)) {
                        return this._fieldInkspot;
                    }
                    foundObejct = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldInkspot)).InternalFindObjectDeep(nOid);
                    if ((foundObejct != null)) {
                        return foundObejct;
                    }
                }
                #endregion
                #region Not a OID of this object or a local parent therefore look in local objects.
                // The deep hook is consulted last, and its result is returned as it is.
                foundObejct = this.OnInternalFindObjectDeep(nOid);
                return foundObejct;
                #endregion
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
        }
        
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            // The id is widened to long.
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// No comparison against this object's own id is made. Only the cached references' subtrees
        /// and the OnInternalFindServerObject hook are searched, in that order.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                #region Check if any sub objects are server objects.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObejct = null;
                // The panel type subtree is searched before the inkspot subtree.
                if ((this._fieldPanelType != null)) {
                    foundObejct = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldPanelType)).InternalFindServerObject(nServerObjectId);
                    if ((foundObejct != null)) {
                        return foundObejct;
                    }
                }
                if ((this._fieldInkspot != null)) {
                    foundObejct = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldInkspot)).InternalFindServerObject(nServerObjectId);
                    if ((foundObejct != null)) {
                        return foundObejct;
                    }
                }
                #endregion
                #region Not a OID of this object or a local parent therefore look in local objects.
                // The hook answers when neither reference yields a server object.
                foundObejct = this.OnInternalFindServerObject(nServerObjectId);
                return foundObejct;
                #endregion
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
        }
        
        /// <summary>
        /// The level is raised before the children are visited, so children see one level deeper
        /// than the caller passed. Called with 0, the references are searched at level 1, which
        /// matches the documented level for the first server objects found.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // Increase hierarchy level.
                nHierarchyLevel++;
                #region Check if any sub objects are server objects, Operations does not exist on non-server objects.
                // Resource objects are skipped, and only cached proxies are traversed, so unloaded
                // references contribute nothing.
                if (((this._fieldPanelType != null) 
                            && !this._fieldPanelType.IsResourceObject)) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldPanelType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldInkspot != null) 
                            && !this._fieldInkspot.IsResourceObject)) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldInkspot)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #endregion
                #region Not a OID of this object or a local parent therefore look in customer contracted objects.
                // The hook receives the already raised level.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                #endregion
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
        }
        
        /// <summary>
        /// This object is added to the list before its children, so the list records a depth-first
        /// order starting from here.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // Register this object.
                childObjects.Add(this);
                #region Check if any sub objects are local sub objects, no aggregation can exist.
                // Resource objects and named objects are not walked, so only plain local
                // sub-objects below this panel are collected.
                if (((this._fieldPanelType != null) 
                            && !this._fieldPanelType.IsResourceObject 
                            && !this._fieldPanelType.IsNamedObject)) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldPanelType)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldInkspot != null) 
                            && !this._fieldInkspot.IsResourceObject 
                            && !this._fieldInkspot.IsNamedObject)) {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldInkspot)).InternalGetChildSubObjects(childObjects);
                }
                #endregion
                #region Not a OID of this object or a local parent therefore look in customer contracted objects.
                // The hook adds any further children after the two references.
                this.OnInternalGetChildSubObjects(childObjects);
                #endregion
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
        }
        
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            // The OID is widened to long.
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Returns true as soon as the OID matches this object, a cached reference, or anything
        /// inside a reference's hierarchy. Otherwise the base hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                #region Check if this object is the parent.
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                // A reference that has not been resolved into a cached proxy is not counted, even
                // if its coupler holds the searched OID.
                if ((this._fieldPanelType != null)) {
                    if ((this._fieldPanelType.OID_Long == nOid)) {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldPanelType)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldInkspot != null)) {
                    if ((this._fieldInkspot.OID_Long == nOid)) {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(this._fieldInkspot)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                #endregion
                #region Not a OID of this object or a local parent therefore look in local objects.
                // The base hook gives the final answer when no local match was found.
                return this.OnInternalIsReferencedInHierarchy(nOid);
                #endregion
            }
            catch (System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw ;
            }
        }
        #endregion
    }
}

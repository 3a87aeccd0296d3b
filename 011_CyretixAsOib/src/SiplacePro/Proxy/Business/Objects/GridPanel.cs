/*
 * Client-side proxy for a grid panel held by a remote service: it keeps local copies of angle,
 * X/Y/Z offsets, two flags and two references, and sends every change over a channel fetched per
 * call from SessionManager. Constructors, Reload and each setter share one retry loop: it checks
 * session liveness, makes one channel call, and on success marks the service alive. Setters record
 * the previous value with RollbackManager once the server accepts the change, and the IUndo
 * implementation later swaps those values back. Server pushes reach the same fields through
 * ProcessUpdateNotification.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    [global::System.SerializableAttribute()]
    public sealed partial class GridPanel : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// This and the other double and bool fields below hold the last known server values.
        /// LoadData fills them, each setter changes them only after its channel call returns, and
        /// ProcessUpdateNotification and Undo overwrite them directly without any server call.
        /// </summary>
        private double _fieldAngle;
        
        private double _fieldOffsetX;
        
        private double _fieldOffsetY;
        
        private bool _fieldOmit;
        
        /// <summary>
        /// Holds only the OID of the referenced GridPanelType, separate from the resolved object in
        /// _fieldPanelType. LoadData and the setter update this OID while clearing or replacing the
        /// object. The PanelType getter reads IsLoaded and IsEmpty here to choose between an
        /// object-cache lookup and a server fetch.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldPanelTypeId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        
        /// <summary>
        /// Resolved panel type, or null when it is not resolved yet or not assigned. The find and
        /// enumeration methods read this field directly, so a reference that was never fetched
        /// through the getter stays invisible to them.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType _fieldPanelType;
        
        private bool _fieldCountAsAssembledPCB;
        
        /// <summary>
        /// OID holder for the inkspot reference; it plays the same role for _fieldInkspot that
        /// _fieldPanelTypeId plays for the panel type.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldInkspotId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
        
        /// <summary>
        /// Resolved inkspot placement, or null; LoadData clears it whenever new data arrives so
        /// that the getter resolves it again.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement _fieldInkspot;
        
        private double _fieldOffsetZ;
        
        /// <summary>
        /// Creates a new grid panel on the server with optional initial values, using the session
        /// that the base class's parameterless constructor supplies through SessionInstance. A
        /// nullable argument is copied into the contract only when it has a value, so null leaves
        /// the contract's own default in place. A null reference argument sends neither of its two
        /// OID fields.
        /// </summary>
        [global::System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use GridPanel(" +
            "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPanel(global::System.Nullable<double> dAngle, global::System.Nullable<double> dOffsetX, global::System.Nullable<double> dOffsetY, global::System.Nullable<bool> bOmit, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType objPanelType, global::System.Nullable<bool> bCountAsAssembledPCB, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement objInkspot, global::System.Nullable<double> dOffsetZ) {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel(dAngle,dOffsetX,dOffsetY,bOmit,objPanelType==null?0:" +
                        "objPanelType.OID,bCountAsAssembledPCB,objInkspot==null?0:objInkspot.OID,dOffsetZ" +
                        ")");
            }
            // The whole retry loop runs inside one TransactionScope. ts.Commit is reached only
            // when the loop ends without an escaping exception: any error other than
            // CommunicationException or SocketException is rethrown, which leaves the using block
            // before Commit.
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int i = 0;
                // The loop never increments i itself; i changes only through the
                // ReliableChannelHelper calls that receive it by ref. The loop ends through break
                // after a successful create, or once i reaches MaxNumberOfRetryAttempts.
                while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // When the service is not known to be alive and the session is not
                        // initializing, this attempt goes to ForceCheckAlive instead of the real
                        // call, and the loop runs again. While the session is initializing, the
                        // call is attempted even if IsServiceAlive is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else {
                            // The contract object is rebuilt on each attempt, so a retry after a
                            // communication error sends a freshly filled contract.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel oContractData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel();
                            if (dAngle.HasValue) {
                                oContractData.Angle = dAngle.Value;
                            }
                            if (dOffsetX.HasValue) {
                                oContractData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue) {
                                oContractData.OffsetY = dOffsetY.Value;
                            }
                            if (bOmit.HasValue) {
                                oContractData.Omit = bOmit.Value;
                            }
                            // A reference travels as two numbers: the referenced object's OID, and
                            // the OID of its ServerParent, or 0 when it has none. For example, a
                            // panel type with OID 17 and no server parent yields PanelType 17 and
                            // PanelType_ServerOID 0.
                            if ((objPanelType != null)) {
                                oContractData.PanelType = objPanelType.OID;
                                oContractData.PanelType_ServerOID = ((objPanelType.ServerParent == null) 
                                            ? 0 
                                            : objPanelType.ServerParent.OID);
                            }
                            if (bCountAsAssembledPCB.HasValue) {
                                oContractData.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
                            }
                            // The inkspot is encoded the same way as the panel type, as its OID
                            // plus its server parent's OID or 0.
                            if ((objInkspot != null)) {
                                oContractData.Inkspot = objInkspot.OID;
                                oContractData.Inkspot_ServerOID = ((objInkspot.ServerParent == null) 
                                            ? 0 
                                            : objInkspot.ServerParent.OID);
                            }
                            if (dOffsetZ.HasValue) {
                                oContractData.OffsetZ = dOffsetZ.Value;
                            }
                            // The server returns the created object's contract data. LoadData
                            // copies it into this proxy, sets the OID and registers the instance
                            // in the object cache. IsServiceAlive is set only after both succeed,
                            // and break then leaves the loop so that Commit runs.
                            LoadData(GetChannel().CreateWithInitialData(oContractData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e1) {
                        // Communication and socket failures are not rethrown here. The helper gets
                        // i by ref and the exception, and the loop retries for as long as i stays
                        // below the limit.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e2) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        // Any other exception is logged at Error level with the full signature
                        // text and then rethrown unchanged. That abandons the remaining attempts
                        // and skips Commit.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel(double? dAngle,double? dOffsetX,double? dOffsetY,bool? bOmit,Proxy" +
                                "Biz.GridPanelType objPanelType,bool? bCountAsAssembledPCB,ProxyBiz.FiducialPlacem" +
                                "ent objInkspot,double? dOffsetZ): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }
        
        /// <summary>
        /// Same creation path as the overload above, except that the caller's session reaches the
        /// base constructor first. SessionInstance, GetChannel and the transaction therefore all
        /// work on that session rather than on the default one.
        /// </summary>
        public GridPanel(global::System.Nullable<double> dAngle, global::System.Nullable<double> dOffsetX, global::System.Nullable<double> dOffsetY, global::System.Nullable<bool> bOmit, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType objPanelType, global::System.Nullable<bool> bCountAsAssembledPCB, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement objInkspot, global::System.Nullable<double> dOffsetZ, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel(dAngle,dOffsetX,dOffsetY,bOmit,objPanelType==null?0:" +
                        "objPanelType.OID,bCountAsAssembledPCB,objInkspot==null?0:objInkspot.OID,dOffsetZ" +
                        ")");
            }
            // The transaction is opened on SessionInstance, which at this point is the session
            // passed in by the caller.
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                int i = 0;
                while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else {
                            // Unset nullable arguments leave the contract's own values untouched,
                            // exactly as in the other overload.
                            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel oContractData = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel();
                            if (dAngle.HasValue) {
                                oContractData.Angle = dAngle.Value;
                            }
                            if (dOffsetX.HasValue) {
                                oContractData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue) {
                                oContractData.OffsetY = dOffsetY.Value;
                            }
                            if (bOmit.HasValue) {
                                oContractData.Omit = bOmit.Value;
                            }
                            if ((objPanelType != null)) {
                                oContractData.PanelType = objPanelType.OID;
                                oContractData.PanelType_ServerOID = ((objPanelType.ServerParent == null) 
                                            ? 0 
                                            : objPanelType.ServerParent.OID);
                            }
                            if (bCountAsAssembledPCB.HasValue) {
                                oContractData.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
                            }
                            if ((objInkspot != null)) {
                                oContractData.Inkspot = objInkspot.OID;
                                oContractData.Inkspot_ServerOID = ((objInkspot.ServerParent == null) 
                                            ? 0 
                                            : objInkspot.ServerParent.OID);
                            }
                            if (dOffsetZ.HasValue) {
                                oContractData.OffsetZ = dOffsetZ.Value;
                            }
                            // Because LoadData also registers this instance with ObjectCache under
                            // the OID the server assigned, the new object can be found through the
                            // session as soon as the constructor returns.
                            LoadData(GetChannel().CreateWithInitialData(oContractData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e1) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e2) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel(double? dAngle,double? dOffsetX,double? dOffsetY,bool? bOmit,Proxy" +
                                "Biz.GridPanelType objPanelType,bool? bCountAsAssembledPCB,ProxyBiz.FiducialPlacem" +
                                "ent objInkspot,double? dOffsetZ, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }
        
        /// <summary>
        /// Runs after deserialization has rebuilt this object. The session is set first so that the
        /// _session test and the ObjectCache call below go through it. Only resource objects are
        /// re-registered in the static non-server cache under their deserialized OID; every object
        /// then has its parent links restored.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (((_session != null) 
                        && IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Creates an empty grid panel on the server using the base class's default session. Unlike
        /// the overloads that take values, it opens no TransactionScope, and it leaves the
        /// constructor with return as soon as Create succeeds.
        /// </summary>
        [global::System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use GridPanel(" +
            "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridPanel() {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel()");
            }
            int i = 0;
            while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else {
                        // Create takes no initial data. LoadData copies whatever values the
                        // returned contract carries into the fields.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException e1) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e2) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                }
                catch (global::System.Exception ex) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Session-specific form of the empty constructor. The session goes to the base
        /// constructor, and the same retry loop then calls Create on that session's channel.
        /// </summary>
        public GridPanel(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel()");
            }
            int i = 0;
            while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else {
                        // As in the other empty constructor, return ends the constructor directly;
                        // there is no transaction to commit.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException e1) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e2) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                }
                catch (global::System.Exception ex) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
                
        /// <summary>
        /// Wraps contract data that already exists on the server as a child of parent, with no
        /// server call. SetParent runs first and LoadData second. The sub-object cache registration
        /// runs last, after LoadData has assigned the OID.
        /// </summary>
        internal GridPanel(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // This overload passes true as the first SetParent flag; the association-id overloads
            // pass false.
            this.SetParent(parent, true, true);
            LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the constructor above, except that it stores an association id in _aid after
        /// loading. OnUpdatedAssociation later sends that id to the server, cast to int.
        /// </summary>
        internal GridPanel(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
		
		/// <summary>
		/// Builds the proxy from a create notification instead of contract data. The base
		/// constructor receives the notification, the object type is fixed to GridPanel, and any
		/// update packets attached to it go through ProcessUpdateNotification. IsLoaded is then set
		/// even though LoadData never ran.
		/// </summary>
		internal GridPanel(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session, notificationCreate){
			this.SetParent(parent, false, true);
			UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
            // Without an attached update, every field keeps its C# default (0, false or null), and
            // both couplers stay as they were constructed.
            if ((notificationCreate.NotificationUpdate != null)) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
		}
        
        /// <summary>
        /// Creates a placeholder for a known association without any data: there is no server call
        /// and no LoadData. IsLoaded is still set to true, so the primitive fields read 0 or false
        /// until update notifications write them.
        /// </summary>
        internal GridPanel(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
            _aid = aid;
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Generic entry point for loading from the base contract type. The data is tested with as,
        /// and anything that is not a GridPanel contract, including null, is ignored without an
        /// error.
        /// </summary>
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel objectData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel;
            if ((objectData != null)) {
                LoadData(objectData);
            }
        }
        
        /// <summary>
        /// Copies contract data into this proxy under LockObject; every statement through the final
        /// IsLoaded = true runs inside the lock. A resource object that is already loaded returns
        /// at once, so it is loaded only once per instance, while other objects reload on every
        /// call. IsLoaded is false while loading and stays false if any step throws.
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel data) {
            object tmpLockObj = LockObject;
            lock (tmpLockObj) {
                if (IsLoaded && IsResourceObject) return;
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading GridPanel with OID: {0}", data.OID);
            IsLoaded = false;
            
            // Negative OIDs are looked up in the session's MapOids table and replaced when an
            // entry exists, and the mapped value is also written back into data. For example, OID
            // -5 with a mapping from -5 to 1203 becomes 1203. A -5 without a mapping, or any OID
            // of 0 or more, is kept as is.
            if ((data.OID < 0)) {
				if (SessionInstance.MapOids.ContainsKey(data.OID)) {
					data.OID = SessionInstance.MapOids[data.OID];
				}
			}
			// SetOid runs before the cache registrations below, so they register this instance
			// under the possibly remapped OID rather than the one the data arrived with.
			SetOid(data.OID);
            base.LoadData(data);
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
            _fieldAngle = data.Angle;
            _fieldOffsetX = data.OffsetX;
            _fieldOffsetY = data.OffsetY;
            _fieldOmit = data.Omit;
            _fieldCountAsAssembledPCB = data.CountAsAssembledPCB;
            _fieldOffsetZ = data.OffsetZ;
            // References are kept here only as OIDs. Both resolved objects are set to null, so the
            // PanelType and Inkspot getters resolve them again, first from the object cache and
            // then from the server.
            _fieldPanelTypeId.SetOID(data.PanelType, SessionInstance);
            _fieldPanelType = null;
            _fieldInkspotId.SetOID(data.Inkspot, SessionInstance);
            _fieldInkspot = null;
            // Resource objects are also added to the static non-server cache, on top of the
            // newly-created registration above; OnDeserialization makes the same registration.
            if (IsResourceObject) {
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
            }
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
            // OnLoadDataComplete sees every field already copied, while IsLoaded is still false.
            OnLoadDataComplete(data);
            IsLoaded = true;
        }
        }
        
        /// <summary>
        /// Fetches the current contract data from the server by OID, ParentId and ServerObjectId
        /// and passes it to LoadData, with no TransactionScope. Because LoadData returns early for
        /// a loaded resource object, Reload on such an object still makes the server call but
        /// changes none of its fields.
        /// </summary>
        public override void Reload() {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel.Reload()");
            }
            int i = 0;
            while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else {
                        // ParentId and ServerObjectId travel with OID on every channel call, so
                        // the server locates this object through its parent chain rather than by
                        // OID alone.
                        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel oContractData = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(oContractData);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException e1) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e2) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                }
                catch (global::System.Exception ex) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Reads come from the local field without a server call. The setter skips identical values
        /// using double.Equals, which treats NaN as equal to NaN and 0.0 as equal to -0.0.
        /// Assigning -0.0 over 0.0 therefore sends nothing and records nothing.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle of the grid panel")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Angle {
            get {
                return _fieldAngle;
            }
            set {
                if (_fieldAngle.Equals(value)) {
                    return;
                }
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                // The order matters: the server is updated first, then
                                // RollbackManager records the old value under GridPanel_Angle, and
                                // only then does the field change. If set_Angle throws, nothing is
                                // recorded and the field keeps its old value; a retry repeats the
                                // whole sequence.
                                GetChannel().set_Angle(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldAngle, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle, this);
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double Angle: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit runs once the loop ends normally; an exception rethrown from inside
                    // the loop leaves the scope without it.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// X offset with the same cached read and server-first write as Angle. Its rollback entry
        /// is keyed by GridPanel_OffsetX, the id that Undo and ProcessUpdateNotification both use
        /// to find this field.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the grid panel in X direction.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX {
            get {
                return _fieldOffsetX;
            }
            set {
                if (_fieldOffsetX.Equals(value)) {
                    return;
                }
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                // As with Angle, the rollback entry is added only after the
                                // channel accepted the value, so a failed call leaves no entry to
                                // undo.
                                GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double OffsetX: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Y offset following the same pattern, recorded under GridPanel_OffsetY; an unchanged
        /// value returns before any transaction is opened.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the grid panel in Y direction")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY {
            get {
                return _fieldOffsetY;
            }
            set {
                if (_fieldOffsetY.Equals(value)) {
                    return;
                }
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double OffsetY: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Boolean form of the same pattern. bool.Equals lets an assignment of the current value
        /// return before a transaction is opened, so it costs no server call and leaves no rollback
        /// entry.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True if the object will be skipped during placement process.  Default: False.  Not" +
            "e: Using an inkspot means the placement machine makes the decision to place/not p" +
            "lace at runtime depending on whether it finds the inkspot or not.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Omit {
            get {
                return _fieldOmit;
            }
            set {
                if (_fieldOmit.Equals(value)) {
                    return;
                }
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                GetChannel().set_Omit(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOmit, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit, this);
                                _fieldOmit = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:bool Omit: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Lazily resolved reference to a GridPanelType. The getter tries, in order: the already
        /// resolved object, the session's object cache under the coupler's OID, and finally a
        /// server fetch. It returns null when the server reports no panel type, or when every
        /// attempt went to liveness checks or communication errors.
        /// </summary>
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the GridPanelType")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType PanelType {
            get {
                int i = 0;
                while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else {
                            // A resolved object skips every further step, including the server.
                            // Only LoadData, the setter, Undo and update notifications replace it.
                            if ((_fieldPanelType != null)) {
                                break;
                            }
                            // The object cache is asked only when the coupler holds a loaded OID.
                            // A miss leaves the field null and falls through to the server fetch
                            // below.
                            if (_fieldPanelTypeId.IsLoaded) {
                                _fieldPanelType = SessionInstance.ObjectCache.GetSubObject<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType>(_fieldPanelTypeId.OID, false);
                            }
                            if ((_fieldPanelTypeId.IsEmpty 
                                        || (_fieldPanelType == null))) {
                                // The server is asked when the coupler is empty or the cache
                                // missed. A null answer is not remembered, so while no panel type
                                // is assigned, every get makes one server round trip.
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType oContractData = GetChannel().get_PanelTypeNi(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                // A non-null result updates the coupler's OID and obtains a proxy
                                // through GetOrCreateNonserverReference, with this object as
                                // parent and ServerParentNamed passed along.
                                if ((oContractData != null)) {
                                    _fieldPanelTypeId.SetOID(oContractData.OID, SessionInstance);
                                    _fieldPanelType = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType>(SessionInstance, oContractData, this, ServerParentNamed);
                                }
                            }
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e1) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e2) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:ProxyBiz.GridPanelType PanelType: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return _fieldPanelType;
            }
            // Returns early when value equals the object already resolved, or when clearing a
            // reference whose coupler was never loaded. The test reads the field, not the getter,
            // so a non-null assignment made before the reference was ever resolved always reaches
            // the server.
            set {
                if ((((_fieldPanelType != null) 
                            && _fieldPanelType.Equals(value)) 
                            || ((_fieldPanelTypeId.IsLoaded == false) 
                            && (value == null)))) {
                    return;
                }
                // ValidateObjectSessionInstances is called once, before the transaction and the
                // retry loop, so it runs before any server call this setter makes.
                ValidateObjectSessionInstances(value);
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                // Assigning sends only the new object's OID through
                                // set_PanelTypeRef. It then updates the coupler, records the
                                // previous object with RollbackManager and stores the new object.
                                if ((value != null)) {
                                    GetChannel().set_PanelTypeRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldPanelTypeId.SetOID(value.OID, SessionInstance);
                                    RollbackManager.Set(_fieldPanelType, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType, this);
                                    _fieldPanelType = value;
                                }
                                else {
                                    // Clearing uses a different channel call, set_PanelType with
                                    // null, and sets the coupler OID to 0. The old object is
                                    // recorded for rollback before ServerParentNamed detaches it,
                                    // and the field is cleared last, so RemoveSubObject still
                                    // receives the old object.
                                    GetChannel().set_PanelType(OID, ParentId, ServerObjectId, null);
                                    _fieldPanelTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldPanelType, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType, this);
                                    if ((ServerParentNamed != null)) {
                                        ServerParentNamed.RemoveSubObject(_fieldPanelType);
                                    }
                                    _fieldPanelType = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:ProxyBiz.GridPanelType PanelType: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Flag stored locally and written with the same compare, server call, rollback and field
        /// order as Omit, recorded under GridPanel_CountAsAssembledPCB.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if the panel itself represents a PCB. It indicates, which panels are " +
            "counted in the trace data.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool CountAsAssembledPCB {
            get {
                return _fieldCountAsAssembledPCB;
            }
            set {
                if (_fieldCountAsAssembledPCB.Equals(value)) {
                    return;
                }
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                GetChannel().set_CountAsAssembledPCB(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldCountAsAssembledPCB, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB, this);
                                _fieldCountAsAssembledPCB = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:bool CountAsAssembledPCB: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Inkspot reference, tagged as an Aggregate property rather than a Reference, yet handled
        /// by the same code shape as PanelType: a lazy get through the field, the object cache and
        /// get_InkspotNi, and a setter with separate channel calls for assigning and clearing.
        /// </summary>
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the inkspot of the grid panel. Null in case no inkspot is assigned")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement Inkspot {
            get {
                int i = 0;
                while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else {
                            if ((_fieldInkspot != null)) {
                                break;
                            }
                            if (_fieldInkspotId.IsLoaded) {
                                _fieldInkspot = SessionInstance.ObjectCache.GetSubObject<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(_fieldInkspotId.OID, false);
                            }
                            // As with PanelType, a null answer from get_InkspotNi is not cached,
                            // so each get on a grid panel without an inkspot makes a server call.
                            if ((_fieldInkspotId.IsEmpty 
                                        || (_fieldInkspot == null))) {
                                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement oContractData = GetChannel().get_InkspotNi(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                if ((oContractData != null)) {
                                    _fieldInkspotId.SetOID(oContractData.OID, SessionInstance);
                                    // The created or reused proxy is parented to this grid panel
                                    // and handed ServerParentNamed, in the same way as the panel
                                    // type.
                                    _fieldInkspot = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(SessionInstance, oContractData, this, ServerParentNamed);
                                }
                            }
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e1) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e2) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:ProxyBiz.FiducialPlacement Inkspot: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return _fieldInkspot;
            }
            // The early return mirrors PanelType: it fires when value is the same resolved object,
            // or when value is null and the coupler was never loaded.
            set {
                if ((((_fieldInkspot != null) 
                            && _fieldInkspot.Equals(value)) 
                            || ((_fieldInkspotId.IsLoaded == false) 
                            && (value == null)))) {
                    return;
                }
                ValidateObjectSessionInstances(value);
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                if ((value != null)) {
                                    // An inkspot is assigned by OID alone through set_InkspotRef;
                                    // the object itself is not sent.
                                    GetChannel().set_InkspotRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldInkspotId.SetOID(value.OID, SessionInstance);
                                    RollbackManager.Set(_fieldInkspot, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot, this);
                                    _fieldInkspot = value;
                                }
                                else {
                                    // On clear, RollbackManager keeps the old inkspot object.
                                    // ServerParentNamed removes that object here, and Undo can
                                    // later re-attach it with SetParent and
                                    // AddToServerObjectSubObjectCache.
                                    GetChannel().set_Inkspot(OID, ParentId, ServerObjectId, null);
                                    _fieldInkspotId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldInkspot, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot, this);
                                    if ((ServerParentNamed != null)) {
                                        ServerParentNamed.RemoveSubObject(_fieldInkspot);
                                    }
                                    _fieldInkspot = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:ProxyBiz.FiducialPlacement Inkspot: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Z offset with the same cached read and server-first write as Angle, recorded under
        /// GridPanel_OffsetZ.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset of the grid panel in Z direction.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ {
            get {
                return _fieldOffsetZ;
            }
            set {
                if (_fieldOffsetZ.Equals(value)) {
                    return;
                }
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                GetChannel().set_OffsetZ(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetZ, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ, this);
                                _fieldOffsetZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double OffsetZ: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Not backed by a field: each get and each set is its own server call, with no equality
        /// check, no RollbackManager entry and no Undo case. The getter returns null when no
        /// attempt reached the server, because retValue starts as null. The setter still runs
        /// inside a TransactionScope.
        /// </summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Name {
            get {
                string retValue = null;
                int i = 0;
                while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else {
                            retValue = GetChannel().get_Name(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e1) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e2) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:string Name: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retValue;
            }
            set {
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int i = 0;
                    while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else {
                                // A Name assignment of the current value is still sent, since
                                // nothing is compared locally.
                                GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException e1) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException e2) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                        }
                        catch (global::System.Exception ex) {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:string Name: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Read-only value held on the server and fetched on every get; nothing is cached. The
        /// getter returns 0 if the loop ends without a successful call, because retVal starts at 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(((double)(0)))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns the overall grid panel height.")]
        public double Height {
            get {
                double retVal = 0;
                int i = 0;
                while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else {
                            retVal = GetChannel().get_Height(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException e1) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException e2) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                    }
                    catch (global::System.Exception ex) {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel:double Height: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// Reports the stored association id to the server. ServerObjectId is passed as both the
        /// first and the third argument, with ParentId between them. This class assigns _aid only
        /// in the two constructors that take an AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel.OnUpdatedAssociation()");
            }
            int i = 0;
            while ((i < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, ((int)(_aid)));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException e1) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e1, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException e2) {
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, e2, SessionInstance);
                }
                catch (global::System.Exception ex) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the contract name and
        /// the current SessionInstance; no channel is kept in a field.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPanel GetChannel() {
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPanel>("IGridPanel", SessionInstance);
        }
        
        /// <summary>
        /// IProxy hands out the same per-call channel that every operation here uses.
        /// </summary>
        object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
        /// <summary>
        /// Create and delete-sub-object notifications get no grid-panel-specific handling and go
        /// straight to the custom hooks; the delete variant returns the hook's boolean.
        /// </summary>
        internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            OnCustomProcessCreateNotification(notificationCreate);
        }
        
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed changes one packet at a time, in packet order. PropertyId_Int is
        /// cast to PropertyId to pick the field. Primitives go through SetVersionAndUpdate with the
        /// packet's version. References go through SetVersionAndUpdateReference, which receives the
        /// object field, its coupler and NewValue as the new OID.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;
                switch (((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))) {
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle:
                        // NewValue is unboxed with a cast, so it must hold exactly a boxed double
                        // here (a bool or an int in the cases below). A boxed float or int would
                        // throw InvalidCastException.
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle, version, ref _fieldAngle, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX, version, ref _fieldOffsetX, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY, version, ref _fieldOffsetY, ((double)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit, version, ref _fieldOmit, ((bool)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType:
                        // For references, the integer NewValue is an OID. The coupler is passed
                        // alongside the object field so that both can be updated together.
                        SetVersionAndUpdateReference<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType, version, ref _fieldPanelType, _fieldPanelTypeId, ((int)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB, version, ref _fieldCountAsAssembledPCB, ((bool)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot:
                        SetVersionAndUpdateReference<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot, version, ref _fieldInkspot, _fieldInkspotId, ((int)(packet.NewValue)));
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ, version, ref _fieldOffsetZ, ((double)(packet.NewValue)));
                        break;
                    default:
                        // Property ids that do not belong to the generated fields go to
                        // OnCustomProcessUpdateNotification, so extensions can handle them without
                        // changing this switch.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The start message appears
        /// only at debug level, while the result message comes from the finally block every time.
        /// If the search throws, finally still runs with retVal null and logs "did not find" before
        /// the exception propagates.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{1}]:FindObject({0})", nOid, this.OID);
            }
            try {
                retVal = this.InternalFindObject(nOid);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retVal != null)) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Same wrapper shape as FindObject, delegating to InternalFindObjectDeep, with the same
        /// unconditional result log.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try {
                retVal = this.InternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retVal != null)) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.OID);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Rejects a null dictionary before any logging or searching, then delegates to
        /// InternalGetChildServerObjects. The count reported in finally is the dictionary's total,
        /// including entries the caller added before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            if ((dictServerObjects == null)) {
                throw new global::System.ArgumentNullException("dictServerObjects");
            }
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Null check and delegation only; nothing is logged unless the collection step throws.
        /// </summary>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new global::System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Unlike FindObject, the search behind this wrapper never compares this object's own id;
        /// only resolved children and the custom hook can match.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try {
                retVal = this.InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retVal != null)) {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.OID);
                }
                else {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// The boolean is logged unconditionally in finally; when the check throws, the logged
        /// value is false.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool retVal = false;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GridPanel[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID);
            }
            return retVal;
        }
        
        /// <summary>
        /// Restores one property from a rollback entry, reading only operation[0]. Each case logs
        /// the current and the original value, then swaps the original into the field, with no
        /// server call and no new RollbackManager entry. The cast on origValue must match the
        /// field's type, for example a double for GridPanel_Angle. Unknown ids go to OnCustomUndo.
        /// </summary>
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoPropertyRef = operation[0];
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoPropertyRef.Id;
            object origValue = undoPropertyRef.Value;
            switch (propertyId) {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldAngle 
                                    + ("] Orig Value = [" 
                                    + (origValue + "].")))))))))), "Undo");
                    // The current value is saved before the field is overwritten, which keeps the
                    // swap complete when the field is read again afterwards.
                    global::System.Object objValue = _fieldAngle;
                    _fieldAngle = ((double)(origValue));
                    origValue = objValue;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldOffsetX 
                                    + ("] Orig Value = [" 
                                    + (origValue + "].")))))))))), "Undo");
                    global::System.Object objValue1 = _fieldOffsetX;
                    _fieldOffsetX = ((double)(origValue));
                    origValue = objValue1;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldOffsetY 
                                    + ("] Orig Value = [" 
                                    + (origValue + "].")))))))))), "Undo");
                    global::System.Object objValue2 = _fieldOffsetY;
                    _fieldOffsetY = ((double)(origValue));
                    origValue = objValue2;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldOmit 
                                    + ("] Orig Value = [" 
                                    + (origValue + "].")))))))))), "Undo");
                    global::System.Object objValue3 = _fieldOmit;
                    _fieldOmit = ((bool)(origValue));
                    origValue = objValue3;
                    break;
                // References need re-linking. The current object is compared with the one being
                // restored using !=, and if they differ it is removed from the sub-object cache
                // and loses its parent. The restored object, when non-null, is re-parented to this
                // grid panel and added back to the cache.
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldPanelType 
                                    + ("] Orig Value = [" 
                                    + (origValue + "].")))))))))), "Undo");
                    if (((_fieldPanelType != null) 
                                && (_fieldPanelType != ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType)(origValue))))) {
                        _fieldPanelType.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    global::System.Object objValue4 = _fieldPanelType;
                    _fieldPanelType = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GridPanelType)(origValue));
                    if ((_fieldPanelType != null)) {
                        _fieldPanelType.SetParent(this, false, true);
                        _fieldPanelType.AddToServerObjectSubObjectCache(this);
                    }
                    origValue = objValue4;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldCountAsAssembledPCB 
                                    + ("] Orig Value = [" 
                                    + (origValue + "].")))))))))), "Undo");
                    global::System.Object objValue5 = _fieldCountAsAssembledPCB;
                    _fieldCountAsAssembledPCB = ((bool)(origValue));
                    origValue = objValue5;
                    break;
                // Same re-linking as the panel-type case. Restoring null detaches the current
                // inkspot and leaves the field empty.
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldInkspot 
                                    + ("] Orig Value = [" 
                                    + (origValue + "].")))))))))), "Undo");
                    if (((_fieldInkspot != null) 
                                && (_fieldInkspot != ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement)(origValue))))) {
                        _fieldInkspot.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    global::System.Object objValue6 = _fieldInkspot;
                    _fieldInkspot = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement)(origValue));
                    if ((_fieldInkspot != null)) {
                        _fieldInkspot.SetParent(this, false, true);
                        _fieldInkspot.AddToServerObjectSubObjectCache(this);
                    }
                    origValue = objValue6;
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Object [" 
                                    + (ObjectTypeName 
                                    + ("] OID [" 
                                    + (OID 
                                    + ("] PropertyId [" 
                                    + (propertyId 
                                    + ("] Value ] [" 
                                    + (_fieldOffsetZ 
                                    + ("] Orig Value = [" 
                                    + (origValue + "].")))))))))), "Undo");
                    global::System.Object objValue7 = _fieldOffsetZ;
                    _fieldOffsetZ = ((double)(origValue));
                    origValue = objValue7;
                    break;
                default:
                    // Property ids not handled above are passed to OnCustomUndo together with the
                    // original value.
                    origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }
        
        /// <summary>
        /// Depth-first search over resolved references only: first this object, then the panel
        /// type's subtree and the panel type itself, then the inkspot in the same way, and finally
        /// OnInternalFindObject. For example, with nOid equal to the inkspot's OID and no panel
        /// type resolved, the inkspot's own search or the OID check after it returns the inkspot.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                if ((OID == nOid)) {
                    return this;
                }
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                if ((_fieldPanelType != null)) {
                    retVal = _fieldPanelType.InternalFindObject(nOid);
                    if ((retVal != null)) {
                        return retVal;
                    }
                    // This test comes after the child's own search, so a match found inside the
                    // child wins. The explicit OID comparison still catches the child when its
                    // search does not return itself.
                    if ((_fieldPanelType.OID == nOid)) {
                        return _fieldPanelType;
                    }
                }
                if ((_fieldInkspot != null)) {
                    retVal = _fieldInkspot.InternalFindObject(nOid);
                    if ((retVal != null)) {
                        return retVal;
                    }
                    if ((_fieldInkspot.OID == nOid)) {
                        return _fieldInkspot;
                    }
                }
                retVal = OnInternalFindObject(nOid);
                return retVal;
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same order as InternalFindObject, but each child is searched with
        /// InternalFindObjectDeep, so it applies its own deep search.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                if ((OID == nOid)) {
                    return this;
                }
                if ((_fieldPanelType != null)) {
                    retVal = _fieldPanelType.InternalFindObjectDeep(nOid);
                    if ((retVal != null)) {
                        return retVal;
                    }
                    if ((_fieldPanelType.OID == nOid)) {
                        return _fieldPanelType;
                    }
                }
                if ((_fieldInkspot != null)) {
                    retVal = _fieldInkspot.InternalFindObjectDeep(nOid);
                    if ((retVal != null)) {
                        return retVal;
                    }
                    if ((_fieldInkspot.OID == nOid)) {
                        return _fieldInkspot;
                    }
                }
                // The hook runs only when neither this object nor any resolved child matched.
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches only the resolved children and the hook; this object's own id is never
        /// compared.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                if ((_fieldPanelType != null)) {
                    retVal = _fieldPanelType.InternalFindServerObject(nServerObjectId);
                    if ((retVal != null)) {
                        return retVal;
                    }
                }
                if ((_fieldInkspot != null)) {
                    retVal = _fieldInkspot.InternalFindServerObject(nServerObjectId);
                    if ((retVal != null)) {
                        return retVal;
                    }
                }
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Adds server objects found below this panel to dictServerObjects. The level is raised
        /// once before descending, so a call with nHierarchyLevel 0 passes 1 both to the children
        /// and to the hook. Resource objects are not descended into.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel = (nHierarchyLevel + 1);
                if (((_fieldPanelType != null) 
                            && (_fieldPanelType.IsResourceObject == false))) {
                    _fieldPanelType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((_fieldInkspot != null) 
                            && (_fieldInkspot.IsResourceObject == false))) {
                    _fieldInkspot.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Collects this object and its non-resource, non-named resolved children into
        /// childObjects. This object is added first, so it always comes before its descendants. A
        /// named or resource child is neither added nor searched here.
        /// </summary>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                if (((_fieldPanelType != null) 
                            && (_fieldPanelType.IsResourceObject == false))) {
                    if ((_fieldPanelType.IsNamedObject == false)) {
                        _fieldPanelType.InternalGetChildSubObjects(childObjects);
                    }
                }
                if (((_fieldInkspot != null) 
                            && (_fieldInkspot.IsResourceObject == false))) {
                    if ((_fieldInkspot.IsNamedObject == false)) {
                        _fieldInkspot.InternalGetChildSubObjects(childObjects);
                    }
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns true when nOid is this object, lies anywhere in a resolved child's hierarchy, or
        /// is a resolved child itself; otherwise the hook decides. References that were never
        /// resolved are not fetched for this check.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if ((OID == nOid)) {
                    return true;
                }
                if ((_fieldPanelType != null)) {
                    if (_fieldPanelType.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((_fieldPanelType.OID == nOid)) {
                        return true;
                    }
                }
                if ((_fieldInkspot != null)) {
                    if (_fieldInkspot.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((_fieldInkspot.OID == nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex) {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridPanel.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

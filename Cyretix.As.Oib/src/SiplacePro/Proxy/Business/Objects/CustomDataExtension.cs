namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    [System.Serializable()]
    public sealed class CustomDataExtension : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType _fieldDisplayTextType;
        
        private int _fieldChecksum= 0 /* System.ComponentModel.DefaultValueAttribute(0) */;
        
        /// <summary>
        /// Runs after the whole serialized graph is built. It binds the object to the session set
        /// aside for deserialization. A resource object goes back into the static cache only if
        /// such a session exists. Parent links are restored last, so they are set whether or not
        /// caching ran.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if ((this._session != null)) {
                if (this.IsResourceObject) {
                    this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
            }
            this.SetParentsAfterDeserialization();
        }
        
        private string _fieldDisplayText= "" /* System.ComponentModel.DefaultValueAttribute("") */;
        
        private string _fieldValue= "" /* System.ComponentModel.DefaultValueAttribute("") */;

        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use CustomDataExtens" +
            "ion(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CustomDataExtension() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Starting CustomDataExtension()"));
            }
            // Reliable channel handling
            int nNumberOfRetries = 0;
            lock (LockObject) {
                while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive 
                                    == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                            continue;
                        }

                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                    }
                    catch (System.Exception exp) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Like the constructor above, but bound to the given session.
        /// </summary>
        public CustomDataExtension(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Starting CustomDataExtension()"));
            }
            // Reliable channel handling
            int nNumberOfRetries = 0;
            lock (LockObject) {
                while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive 
                                    == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                            continue;
                        }

                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                    }
                    catch (System.Exception exp) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension(ProxyArch.Session session): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Internal Constructor for the proxy.CustomDataExtension class which is used to load
        /// an existing server object with the provided initial data.
        ///
        /// This constructor must NOT be made public, since the only way to construct a proxy
        /// object with this constructor would be to construct an artificial Data.CustomDataExtension
        /// object - which we want to prevent.
        /// </summary>
        internal CustomDataExtension(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            // add to parent
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This Constructor is used to add another child to an already existing tree. It is called if a new Proxy
        /// child object was created using one of the RootObject or other ServerObject Create methods (CreateTopLevelComponent, CreateConveyor etc.)
        /// It is important to get all initial data, since the server object was already created, thus no update SetNotifications will be called.
        /// </summary>
        internal CustomDataExtension(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            // add to parent
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor for the proxy.CustomDataExtension class which is used
        /// handle SetNotification.OnCreateChild events. This costructor is being used to
        /// create a new proxy.Part and add it to the object cache when a SetNotification
        /// is received.
        ///
        /// This constructor must NOT be made public, since it is only used internally for
        /// special cases.
        /// </summary>
        internal CustomDataExtension(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CustomDataExtension);
            if ((notificationCreate.NotificationUpdate != null)) {
                // This is an update notification that was packed with
                // the create notification. It must be handled first,
                // before the IsLoaded property is set to true.
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            this.IsLoaded = true;
            // add to parent
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This Constructor is being used to create a new proxy server object, but no
        /// initial data is loaded at this point.
        /// </summary>
        internal CustomDataExtension(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CustomDataExtension);
            this._aid = aid;
            this.IsLoaded = true;
            // add to parent
            this.AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension dataCustomDataExtension = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension;
            if ((dataCustomDataExtension != null)) {
                this.LoadData(dataCustomDataExtension);
            }
        }

        /// <summary>
        /// Fills the fields from a server data object under LockObject so the dispatcher thread
        /// cannot remove this object from the cache halfway through a load. A resource object that
        /// is already loaded is left as it is, so later loads never overwrite it. IsLoaded is false
        /// for the whole load and is set to true only at the end, so if any step throws, the object
        /// stays marked as not loaded.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension data) {
            // Make sure we dont update our cache while the dispatcher thread wants to remove us.
            lock (LockObject) {
                if ((this.IsLoaded 
                            && this.IsResourceObject)) {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading CustomDataExtension with OID: {0}", data.OID_Long);
                this.IsLoaded = false;
                // We map OIDs if we are reconnecting.
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // We cached it right once it has a valid server OID
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                this._fieldDisplayText = data.DisplayText;
                // The integer from the data contract is cast to the enum without a range check, so
                // a number with no matching member is stored as it is.
                this._fieldDisplayTextType = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType)(data.DisplayTextType_Int));
                this._fieldValue = data.Value;
                this._fieldChecksum = data.Checksum;
                // Resource objects are also added to the static cache, which is the same cache
                // that OnDeserialization fills.
                if (this.IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CustomDataExtension);
                // Runs after every field is set and before IsLoaded turns true, so the hook sees a
                // complete object that still reads as not loaded.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// This method loads all the properties of this object from
        /// the server. This will overwrite all changes that were done
        /// locally since the object creation or the last Reload call.
        /// </summary>
        public override void Reload() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Starting CustomDataExtension.Reload()"));
            }
            // Reliable channel handling
            int nNumberOfRetries = 0;
            lock (LockObject) {
                while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive 
                                    == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                            continue;
                        }

                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        this.LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                    }
                    catch (System.Exception exp) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.Reload(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The text that is displayed in the graphical object representation. May contain characters that must e.g. be prepended by an escape sequence.
        /// 
        /// Set contract:
        /// - Must exist
        /// - Cannot be changed in Connected or Operating state
        /// - Cannot be changed in automatic mode if the owning object is picked. If _FittingRule property is set on the owning object, it cannot be changed if the owning object is fitted.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(125)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Text that is displayed in the graphical representation of the object")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue("")]
        public string DisplayText {
            // Returns the local copy with no server call, so it shows the last load, set,
            // notification or undo. The RangeValue attribute caps the length at 125; the setter
            // itself does no length check.
            get {
                return this._fieldDisplayText;
            }
            // Skips everything when the value is unchanged, so setting the same value makes no
            // server call and records no rollback entry. The check calls Equals on the current
            // field, so a null field throws NullReferenceException here. A null value with a
            // non-null field simply counts as a change.
            set {
                if (this._fieldDisplayText.Equals(value)) {
                    return;
                }
                // All retries run inside one TransactionScope, and Commit runs only after the
                // loop. An exception thrown out of the loop disposes the scope without committing
                // it. If the retries run out, the loop ends with no exception, so Commit still
                // runs even though the server never took the value.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    // Reliable channel handling
                    int nNumberOfRetries = 0;
                    // Each pass of the loop makes at most one server call. If the service is
                    // marked down and no initialization is under way, ForceCheckAlive runs instead
                    // and may move the counter forward through ref. Communication and socket
                    // errors go to HandleCommunicationError, which can also move the counter. Any
                    // other exception is logged and rethrown at once, with no retry.
                    lock (LockObject) {
                        while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive 
                                            == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }

                                // Order matters: first the server call, then the rollback entry
                                // holding the old value, then the local field. If the call fails,
                                // the field and the rollback record are both left as they were.
                                this.GetChannel().set_DisplayText_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The value stored here is the one before this change, so an undo
                                // puts back what the property held just before this set.
                                RollbackManager.Set(_fieldDisplayText, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayText, this);
                                this._fieldDisplayText = value;
                                // Marked alive only after a call succeeds. The next operation uses
                                // this flag to decide whether to check the connection first.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                            }
                            catch (System.Exception exp) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension:string DisplayText: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// This property controls the drawing of the text in the drawing engine. All concrete values have the same meaning as the ones in the Undefined case, but they use different units for the offset and the dimension.
        /// 
        /// Case Undefined: Basezone on Topside with vertical text alignment Middle, horizontal text alignment Center, offset units are placement units, no text dimension, therefore no rotation necessary. Will be drawn white on red, if the text does not fit, text format has to be applied by application.
        /// 
        /// Case Pu: Basezone on Placementside with vertical text alignment Middle, horizontal text alignment Center, offset units are placement units, no text dimension, therefore no rotation necessary. Will be drawn with the color of the board shape, if the text does not fit, text format has to be applied by application.
        /// 
        /// Case PuScale: Basezone on Placementside with vertical text alignment Middle, horizontal text alignment Center, offset units in placement units, text dimension in placement units, rotation is possible. Will be drawn with the color of the board shape.
        /// 
        /// Case Mm: Basezone on Placementside with vertical text alignment Bottom, horizontal text alignment Left, offset and text dimension units are millimeters, rotation is possible. Will be drawn with the color of the board shape.
        /// 
        /// Case ArbitraryFormat: Basezone on Placementside with vertical text alignment Middle, horizontal text alignment Center, offset and text dimension units are millimeters, rotation is possible. Text will not be adapted to a text shape, nor to a normal shape. Will be drawn with the color of the board shape.
        /// 
        /// Set contract:
        /// - Must exist
        /// - Cannot be changed in Connected or Operating state
        /// - Cannot be changed in automatic mode if the owning object is picked. If _FittingRule property is set on the owning object, it cannot be changed if the owning object is fitted.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Controls the drawing of the text in the drawing engine.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType.Undefined)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType DisplayTextType {
            get {
                return this._fieldDisplayTextType;
            }
            // Works like the DisplayText setter. The enum travels to the server as an int, and the
            // old enum value is what gets stored for rollback.
            set {
                if (this._fieldDisplayTextType.Equals(value)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    // Reliable channel handling
                    int nNumberOfRetries = 0;
                    lock (LockObject) {
                        while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive 
                                            == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }

                                // Sent as the underlying int, so a value with no matching enum
                                // member still goes to the server.
                                this.GetChannel().set_DisplayTextType_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((int)(value)));
                                RollbackManager.Set(_fieldDisplayTextType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayTextType, this);
                                this._fieldDisplayTextType = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                            }
                            catch (System.Exception exp) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension:ProxyBizTypes.CustomDataExtensionTextType DisplayTextType: G" +
                                            "ot exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The custom data itself. The data is in responsibility of the customer
        /// 
        /// Set contract:
        /// - Must exist
        /// - Cannot be changed in Connected or Operating state
        /// - Cannot be changed in automatic mode if the owning object is picked. If _FittingRule property is set on the owning object, it cannot be changed if the owning object is fitted.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1024)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The custom data itself. The data is in responsibility of the customer")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue("")]
        public string Value {
            get {
                return this._fieldValue;
            }
            // Works like the DisplayText setter, including the Equals call on the current field
            // and the Commit that still runs when retries run out. RangeValue(1024) marks the
            // length limit; this setter does not check it.
            set {
                if (this._fieldValue.Equals(value)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    // Reliable channel handling
                    int nNumberOfRetries = 0;
                    lock (LockObject) {
                        while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive 
                                            == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }

                                this.GetChannel().set_Value_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(_fieldValue, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Value, this);
                                this._fieldValue = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                            }
                            catch (System.Exception exp) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension:string Value: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// A checksum attribute that can be used to verify the data.
        /// 
        /// Set contract:
        /// - Must exist
        /// - Cannot be changed in Connected or Operating state
        /// - Cannot be changed in automatic mode if the owning object is picked. If _FittingRule property is set on the owning object, it cannot be changed if the owning object is fitted.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A checksum attribute that can be used to verify the data.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        public int Checksum {
            get {
                return this._fieldChecksum;
            }
            // Works like the DisplayText setter. An int cannot be null, so the Equals check cannot
            // throw here.
            set {
                if (this._fieldChecksum.Equals(value)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    // Reliable channel handling
                    int nNumberOfRetries = 0;
                    lock (LockObject) {
                        while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive 
                                            == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }

                                this.GetChannel().set_Checksum_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(_fieldChecksum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Checksum, this);
                                this._fieldChecksum = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                            }
                            catch (System.Exception exp) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension:int Checksum: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Wrapper for the CustomDataExtension.Key property.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Key {
            get {
                string value = null;
                // Reliable channel handling
                int nNumberOfRetries = 0;
                // When there is no session, the getter makes no server call and returns null. It
                // also returns null if the retries run out, so a caller cannot tell that case
                // apart from a real null key.
                if ((SessionInstance != null)) {
                    lock (LockObject) {
                        while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive 
                                            == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }

                                value = this.GetChannel().get_Key_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                            }
                            catch (System.Exception exp) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension:string Key: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                }
                return value;
            }
            // Unlike the other setters, it has no check for an unchanged value and records nothing
            // for rollback, so every set makes a server call and cannot be undone through IUndo.
            set {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    // Reliable channel handling
                    int nNumberOfRetries = 0;
                    lock (LockObject) {
                        while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((SessionInstance.IsServiceAlive 
                                            == false) 
                                            && (SessionInstance.IsInitializing == false))) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }

                                this.GetChannel().set_Key_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockEx) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                            }
                            catch (System.Exception exp) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension:string Key: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Sends the current _aid to the server using the same retry pattern as the other server
        /// calls.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Starting CustomDataExtension.OnUpdatedAssociation()"));
            }
            // Reliable channel handling
            int nNumberOfRetries = 0;
            lock (LockObject) {
                while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive 
                                    == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                            continue;
                        }

                        // As written, ServerObjectId is passed as the first argument, where the
                        // other calls pass OID_Long.
                        this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(_aid)));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                    }
                    catch (System.Exception exp) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.OnUpdatedAssociation(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Allows to access the channel.
        /// </summary>
        /// <returns></returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICustomDataExtension GetChannel() {
            return ((Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICustomDataExtension)(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICustomDataExtension>("ICustomDataExtension", SessionInstance)));
        }
        
        /// <summary>
        /// Accessor function for the optimized ISessionRelay interface on the proxy server.
        /// </summary>
        /// <returns>Proxy server's ISessionRelay interface.</returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }

        /// <summary>
        /// The AID is read but not used, and all work goes to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            int eventId = notificationCreate.AID_Int;
            this.OnCustomProcessCreateNotification(notificationCreate);
            return;
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server changes packet by packet in the order they arrive. Each known property
        /// goes through SetVersionAndUpdate with the version number from its packet. Any other
        /// property id goes to OnCustomProcessUpdateNotification. Each packet value is cast to the
        /// property's type, so a packet whose value has a different type throws
        /// InvalidCastException and the remaining packets are not applied.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int nStatusVersion = packet.Version;
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayText:
                        this.SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayText, nStatusVersion, ref _fieldDisplayText, ((string)(packet.NewValue)));
                        continue;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayTextType:
                        this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayTextType, nStatusVersion, ref _fieldDisplayTextType, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType)(packet.NewValue)));
                        continue;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Value:
                        this.SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Value, nStatusVersion, ref _fieldValue, ((string)(packet.NewValue)));
                        continue;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Checksum:
                        this.SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Checksum, nStatusVersion, ref _fieldChecksum, ((int)(packet.NewValue)));
                        continue;
                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        continue;
                }
            }
        }

        /// <summary>
        /// This method tries to find a nested object using its OID.
        /// - This method is used both to find child objects recursively, as well as to find other objects - in which case it
        ///   must traverse the object set until it finds the object to be found.
        /// - This method cannot be used to find server objects that are not associated with the CustomDataExtension proxy object.
        /// - Use the deep more processor/memory intensive FindObjectDeep method if you want to find objects in other hierarchies if not sure.
        /// </summary>
        /// <remarks>This method is for internal purposes and should therefore not be directly called! However the OnInternaFindObjects() should be overriden if needed.</remarks> 
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // Widening to long never loses a value, so the int and long forms always give the same
            // result.
            return FindObject((long)(nOid));
        }

        /// <summary>
        /// This method tries to find a nested object using its OID.
        /// - This method is used both to find child objects recursively, as well as to find other objects - in which case it
        ///   must traverse the object set until it finds the object to be found.
        /// - This method cannot be used to find server objects that are not associated with the CustomDataExtension proxy object.
        /// - Use the deep more processor/memory intensive FindObjectDeep method if you want to find objects in other hierarchies if not sure.
        /// </summary>
        /// <remarks>This method is for internal purposes and should therefore not be directly called! However the OnInternaFindObjects() should be overriden if needed.</remarks> 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CustomDataExtension[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try {
                result = this.InternalFindObject(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.FindObject(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                if ((result != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CustomDataExtension[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CustomDataExtension[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// This method tries to find a nested object using its OID.
        /// - This method is used both to find child objects recursively, as well as to find other objects - in which case it
        ///   must traverse the object set until it finds the object to be found.
        /// - This method cannot be used to find server objects that are not associated with the CustomDataExtension proxy object.
        /// </summary>
        /// <remarks>This method is for internal purposes and should therefore not be directly called!</remarks> 
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)(nOid));
        }

        /// <summary>
        /// This method tries to find a nested object using its OID.
        /// - This method is used both to find child objects recursively, as well as to find other objects - in which case it
        ///   must traverse the object set until it finds the object to be found.
        /// - This method cannot be used to find server objects that are not associated with the CustomDataExtension proxy object.
        /// </summary>
        /// <remarks>This method is for internal purposes and should therefore not be directly called!</remarks> 
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CustomDataExtension[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try {
                result = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.FindObjectDeep(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                if ((result != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CustomDataExtension[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CustomDataExtension[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// This method is used to retrieve child server objects of CustomDataExtension proxy object. Cached child objects are retrieved by using the
        /// information in the object cache as well as the relationship managers in the sub-proxy objects. Before using this method, we must ensure
        /// that all cached child proxy objects we retrieve are actually initialized.
        /// </summary>
        /// <remarks>This method is for internal purposes and should therefore not be directly called!</remarks> 
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CustomDataExtension[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try {
                // Queues all child server objects
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.GetChildServerObjects(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CustomDataExtension[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }

            return;
        }

        /// <summary>
        /// This method is used to retrieve the child subobjects (non-servers) of the CustomDataExtension proxy object. 
        /// </summary>
        /// <remarks>This method is for internal purposes and should therefore not be directly called!</remarks>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                // Queues all child subobjects
                this.InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.GetChildSubObjects(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// This method tries to find a server objects using its server object Id.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)(nServerObjectId));
        }

        /// <summary>
        /// This method tries to find a server objects using its server object Id.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CustomDataExtension[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try {
                result = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.FindServerObject(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                if ((result != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CustomDataExtension[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CustomDataExtension[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }

            return result;
        }

        /// <summary>
        /// Check if OID is referenced from this CustomDataExtension object of from it's child server object.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy((long)(nOid));
        }

        /// <summary>
        /// Check if OID is referenced from this CustomDataExtension object of from it's child server object.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool result = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting CustomDataExtension[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try {
                result = this.InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.IsReferencedInHierarchy(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CustomDataExtension[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
            }
        }

        /// <summary>
        /// Undo operations to handle rollback.
        /// </summary>
        /// <param name="operation"></param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object tempValue = undoProperty.Value;
            switch (propertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayText:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((((((((("Object [" + ObjectTypeName) + "] OID [") + OID_Long.ToString()) + "] PropertyId [") + propertyId.ToString()) + "] Value ] [") + _fieldDisplayText) + "] Orig Value = [") + tempValue) + "].", "Undo");
                    string tempDisplayText = _fieldDisplayText;
                    _fieldDisplayText = ((string)(tempValue));
                    tempValue = tempDisplayText;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayTextType:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((((((((("Object [" + ObjectTypeName) + "] OID [") + OID_Long.ToString()) + "] PropertyId [") + propertyId.ToString()) + "] Value ] [") + _fieldDisplayTextType.ToString()) + "] Orig Value = [") + tempValue) + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType tempDisplayTextType = _fieldDisplayTextType;
                    _fieldDisplayTextType = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType)(tempValue));
                    tempValue = tempDisplayTextType;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Value:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((((((((("Object [" + ObjectTypeName) + "] OID [") + OID_Long.ToString()) + "] PropertyId [") + propertyId.ToString()) + "] Value ] [") + _fieldValue) + "] Orig Value = [") + tempValue) + "].", "Undo");
                    string fieldValue = _fieldValue;
                    _fieldValue = ((string)(tempValue));
                    tempValue = fieldValue;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Checksum:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(((((((((("Object [" + ObjectTypeName) + "] OID [") + OID_Long.ToString()) + "] PropertyId [") + propertyId.ToString()) + "] Value ] [") + _fieldChecksum.ToString()) + "] Orig Value = [") + tempValue) + "].", "Undo");
                    int tempChecksum = _fieldChecksum;
                    _fieldChecksum = ((int)(tempValue));
                    tempValue = tempChecksum;
                    break;
                default:
                    // Property ids this class does not handle are passed to OnCustomUndo.
                    tempValue = OnCustomUndo(propertyId, tempValue);
                    break;
            }
        }
        
        /// <summary>
        /// This method is for internal purposes. It gets called internally from the FindObject() method, and is defined as virtual
        /// since it needs to be overriden for objects in the object hierarchy.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)(nOid));
        }

        /// <summary>
        /// This method is for internal purposes. It gets called internally from the FindObject() method, and is defined as virtual
        /// since it needs to be overriden for objects in the object hierarchy.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                return this.OnInternalFindObject(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.InternalFindObject(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        /// <summary>
        /// This method is for internal purposes. It gets called internally from the FindObjectDeep() method, and is defined as virtual
        /// since it needs to be overriden for objects in the object hierarchy.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)(nOid));
        }

        /// <summary>
        /// This method is for internal purposes. It gets called internally from the FindObjectDeep() method, and is defined as virtual
        /// since it needs to be overriden for objects in the object hierarchy.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.InternalFindObjectDeep(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// This method tries to find a server objects using its server object Id.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)(nServerObjectId));
        }

        /// <summary>
        /// This method tries to find a server objects using its server object Id.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.InternalFindServerObject(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // Children are reported one level deeper than the level passed in. For example, a
                // call with 2 passes 3 on to OnInternalGetChildServerObjects.
                nHierarchyLevel = (nHierarchyLevel + 1);
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.InternalGetChildServerObjects(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // Adding the sub-objects of the CustomDataExtension Proxy object
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.InternalGetChildSubObjects(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        /// <summary>
        /// This method is for internal purposes. It gets called internally from the IsReferencedExternally() method, and is defined as virtual
        /// since it needs to be overriden for objects in the object hierarchy.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)(nOid));
        }

        /// <summary>
        /// This method is for internal purposes. It gets called internally from the IsReferencedExternally() method, and is defined as virtual
        /// since it needs to be overriden for objects in the object hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exp) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension.InternalIsReferencedInHierarchy(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                throw;
            }
        }

        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use CustomDataExtens" +
            "ion(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CustomDataExtension(
                    string strDisplayText, 
                    System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType> objDisplayTextType, 
                    string strValue, 
                    System.Nullable<int> nChecksum) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Starting CustomDataExtension(strDisplayText,(DataContractBizTypes.Cus" +
                            "tomDataExtensionTextType)(int)objDisplayTextType,strValue,nChecksum)"));
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                // Reliable channel handling
                int nNumberOfRetries = 0;
                lock (LockObject) {
                    while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive 
                                        == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                continue;
                            }

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension();
                            if ((strDisplayText != null)) {
                                data.DisplayText = strDisplayText;
                            }
                            if ((objDisplayTextType.HasValue == true)) {
                                data.DisplayTextType_Int = ((int)(objDisplayTextType.Value));
                            }
                            if ((strValue != null)) {
                                data.Value = strValue;
                            }
                            if ((nChecksum.HasValue == true)) {
                                data.Checksum = nChecksum.Value;
                            }
                            // CreateWithInitialData goes inside the retry loop, so a data object
                            // is built again on every pass. A create that reached the server
                            // before the connection failed may end up running twice.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                        }
                        catch (System.Exception exp) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension(string strDisplayText,ProxyBizTypes.CustomDataExte" +
                                        "nsionTextType? objDisplayTextType,string strValue,int? nChecksum): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        public CustomDataExtension(
                    string strDisplayText, 
                    System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType> objDisplayTextType, 
                    string strValue, 
                    System.Nullable<int> nChecksum, 
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("Starting CustomDataExtension(strDisplayText,(DataContractBizTypes.Cus" +
                            "tomDataExtensionTextType)(int)objDisplayTextType,strValue,nChecksum)"));
            }
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                // Reliable channel handling
                int nNumberOfRetries = 0;
                lock (LockObject) {
                    while ((nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive 
                                        == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                continue;
                            }

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension();
                            if ((strDisplayText != null)) {
                                data.DisplayText = strDisplayText;
                            }
                            if ((objDisplayTextType.HasValue == true)) {
                                data.DisplayTextType_Int = ((int)(objDisplayTextType.Value));
                            }
                            if ((strValue != null)) {
                                data.Value = strValue;
                            }
                            if ((nChecksum.HasValue == true)) {
                                data.Checksum = nChecksum.Value;
                            }
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, sockEx, SessionInstance);
                        }
                        catch (System.Exception exp) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("CustomDataExtension(string strDisplayText,ProxyBizTypes.CustomDataExte" +
                                        "nsionTextType? objDisplayTextType,string strValue,int? nChecksum, ProxyArch.Ses" +
                                        "sion session): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
    }
}

/*
 * Client-side proxy for an ellipse-shaped fiducial object held by a remote service. It keeps
 * twelve shape properties in local fields and sends each change to a service channel that it gets
 * from its session. Public constructors ask the service to create the object and then copy the
 * returned data in through LoadData. Internal constructors build proxies from data, association
 * ids or create notifications supplied by the caller. Every remote call runs inside the same retry
 * loop, which checks that the service is alive and passes communication and socket errors to
 * ReliableChannelHelper. Setters record the previous value with the rollback manager so that
 * IUndo.Undo can swap it back, and ProcessUpdateNotification writes server-side changes into the
 * same fields.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    #pragma warning disable 1591
    
    /// <summary>
    /// Sealed, serializable proxy that derives from NonServerObjectBase. IDeserializationCallback
    /// reattaches a deserialized copy to a session and its caches. IProxy exposes the service
    /// channel. IUndo lets the rollback machinery restore a property value that one of the setters
    /// recorded. Instances built by the internal constructors are registered under their parent
    /// through AddToServerObjectSubObjectCache.
    /// </summary>
    [System.Serializable()]
    public sealed class FidShapeEllipse : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// The _field members are the local copies that the getters return. They change only
        /// through LoadData, a successful setter call, ProcessUpdateNotification or Undo, so
        /// reading a property never contacts the service.
        /// </summary>
        private bool _fieldOpen;
        
        /// <summary>
        /// Has no initializer, so until data is loaded it holds default(Color), which is
        /// Color.Empty. A struct field cannot take the null given in the Color property's
        /// DefaultValue attribute.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        
        /// <summary>
        /// Starts at 0.0, which matches DefaultValue(0) on OffsetX. The RangeValue(-100, 100) on
        /// that property is metadata only, because nothing in the setter checks it.
        /// </summary>
        private double _fieldOffsetX;
        
        /// <summary>
        /// Starts at 0.0, which matches DefaultValue(0) on OffsetY, and uses the same -100 to 100
        /// range metadata as OffsetX.
        /// </summary>
        private double _fieldOffsetY;
        
        /// <summary>
        /// Starts as false, matching DefaultValue(false) on CheckFiducialInnerCircle.
        /// </summary>
        private bool _fieldCheckFiducialInnerCircle;
        
        /// <summary>
        /// This initializer and the ones below mirror the DefaultValue attributes on their
        /// properties (true, 0.3, 1.6, 0.2, 0.05, 0.1, 0.01). A proxy built by the aid-only
        /// internal constructor never calls LoadData, so it reports exactly these values until an
        /// update notification or a setter changes them.
        /// </summary>
        private bool _fieldFeatureIsBright = true;
        
        /// <summary>
        /// Default width 0.3. Initializers run before any constructor body, so LoadData later
        /// overwrites this with the value the service returns.
        /// </summary>
        private double _fieldWidth = 0.3;
        
        /// <summary>
        /// Default length 1.6, with the same 0 to 300 range metadata as Width.
        /// </summary>
        private double _fieldLength = 1.6;
        
        /// <summary>
        /// Default X size tolerance 0.2. Its range metadata is 0 to 100.
        /// </summary>
        private double _fieldSizeTolX = 0.2;
        
        /// <summary>
        /// Default Y size tolerance 0.05. This differs from the X default, so the two tolerances
        /// start out unequal.
        /// </summary>
        private double _fieldSizeTolY = 0.05;
        
        /// <summary>
        /// Default thickness 0.1. It is overwritten by LoadData like the other fields.
        /// </summary>
        private double _fieldThickness = 0.1;
        
        /// <summary>
        /// Default thickness tolerance 0.01.
        /// </summary>
        private double _fieldThicknessTol = 0.01;
        
        /// <summary>
        /// Creates a new ellipse on the service and sets only the properties whose nullable
        /// argument has a value. No session is passed to the base constructor, so SessionInstance
        /// is whatever the base class sets up by default. The retry loop, the liveness check and
        /// the error handling are the same as in the session overload below.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeEllipse(Pr" +
            "oxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeEllipse(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<bool> bOpen, System.Nullable<double> dThickness, System.Nullable<double> dThicknessTol, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<bool> bCheckFiducialInnerCircle) {
            // The start message is built and logged only when debug logging is on, so normal runs
            // skip the string work.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThicknes" +
                        "s,dThicknessTol,objColor,dOffsetX,dOffsetY,bCheckFiducialInnerCircle)");
            }
            // The whole creation runs in one TransactionScope on the session. Commit is reached
            // only when the retry loop ends without an exception leaving the using block. If an
            // exception does escape, the scope is only disposed.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                // Counts retries for this call only. The method never changes it directly; it
                // advances only through the ref parameters of the ReliableChannelHelper calls.
                int attempt = 0;
                // The loop ends in one of three ways: a break after a successful call, a rethrown
                // exception, or attempt reaching MaxNumberOfRetryAttempts. With a maximum of 0 the
                // body never runs, LoadData is never called and the fields keep their initializer
                // values.
                while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // Reads as "service not alive and session not initializing". With
                        // IsServiceAlive false and IsInitializing false, the liveness check runs
                        // instead of the call. With IsServiceAlive false but IsInitializing true,
                        // the call is tried anyway. Once IsServiceAlive is true, the call always
                        // goes ahead.
                        if (((!SessionInstance.IsServiceAlive 
                                    && (SessionInstance.IsInitializing == false)) 
                                    == true)) {
                            // Takes attempt by ref so the helper can count the liveness check as a
                            // retry. The loop then goes round again and tests the same condition.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else {
                            // A fresh contract data object carries the initial values to the
                            // service in one call, instead of one setter call per property.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse();
                            // A null argument leaves the matching member of data as the new
                            // contract object holds it. For example, passing only dWidth = 0.5
                            // sends Width 0.5 and leaves every other member as the contract object
                            // created it.
                            if ((bFeatureIsBright.HasValue == true)) {
                                data.FeatureIsBright = bFeatureIsBright.Value;
                            }
                            if ((dWidth.HasValue == true)) {
                                data.Width = dWidth.Value;
                            }
                            if ((dLength.HasValue == true)) {
                                data.Length = dLength.Value;
                            }
                            if ((dSizeTolX.HasValue == true)) {
                                data.SizeTolX = dSizeTolX.Value;
                            }
                            if ((dSizeTolY.HasValue == true)) {
                                data.SizeTolY = dSizeTolY.Value;
                            }
                            if ((bOpen.HasValue == true)) {
                                data.Open = bOpen.Value;
                            }
                            if ((dThickness.HasValue == true)) {
                                data.Thickness = dThickness.Value;
                            }
                            if ((dThicknessTol.HasValue == true)) {
                                data.ThicknessTol = dThicknessTol.Value;
                            }
                            // Color is a struct, so the parameter is a nullable Color, and only a
                            // supplied color is copied into data.
                            if ((objColor.HasValue == true)) {
                                data.Color = objColor.Value;
                            }
                            if ((dOffsetX.HasValue == true)) {
                                data.OffsetX = dOffsetX.Value;
                            }
                            if ((dOffsetY.HasValue == true)) {
                                data.OffsetY = dOffsetY.Value;
                            }
                            if ((bCheckFiducialInnerCircle.HasValue == true)) {
                                data.CheckFiducialInnerCircle = bCheckFiducialInnerCircle.Value;
                            }
                            // The service returns the created object's data. LoadData copies it
                            // into the fields, sets the OID and registers the proxy in the
                            // session's object cache, so the proxy reflects what the service
                            // stored rather than the arguments passed in.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            // A successful round trip marks the service alive, so later calls on
                            // this session skip the liveness check.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        // Communication errors go to the helper with attempt by ref. If the helper
                        // does not throw, the loop retries the whole creation, including building
                        // a new data object.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        // Socket errors get the same retry treatment as communication errors.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    }
                    catch (System.Exception ex) {
                        // Any other exception is logged at error level and rethrown without a
                        // retry. Because it leaves the using block, Commit is skipped.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,dou" +
                                "ble? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawin" +
                                "g.Color? objColor,double? dOffsetX,double? dOffsetY,bool? bCheckFiducialInnerCircl" +
                                "e): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Runs after a successful creation, and also when attempts run out without an
                // exception, in which case LoadData was never called.
                ts.Commit();
            }
        }
        
        /// <summary>
        /// Same flow as the overload above. Here base(session) binds the proxy to the given session
        /// before SessionInstance is first read, so the transaction, the retry limit and the
        /// channel all come from that session.
        /// </summary>
        public FidShapeEllipse(System.Nullable<bool> bFeatureIsBright, System.Nullable<double> dWidth, System.Nullable<double> dLength, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<bool> bOpen, System.Nullable<double> dThickness, System.Nullable<double> dThicknessTol, System.Nullable<System.Drawing.Color> objColor, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<bool> bCheckFiducialInnerCircle, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse(bFeatureIsBright,dWidth,dLength,dSizeTolX,dSizeTolY,bOpen,dThicknes" +
                        "s,dThicknessTol,objColor,dOffsetX,dOffsetY,bCheckFiducialInnerCircle)");
            }
            // The scope is opened on the session that was just passed to the base constructor.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                int attempt = 0;
                while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // Same liveness rule as in the other constructors: the service call is
                        // skipped only while the service is marked dead and the session is not
                        // initializing.
                        if (((!SessionInstance.IsServiceAlive 
                                    && (SessionInstance.IsInitializing == false)) 
                                    == true)) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                        }
                        else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse();
                            if ((bFeatureIsBright.HasValue == true)) {
                                data.FeatureIsBright = bFeatureIsBright.Value;
                            }
                            if ((dWidth.HasValue == true)) {
                                data.Width = dWidth.Value;
                            }
                            if ((dLength.HasValue == true)) {
                                data.Length = dLength.Value;
                            }
                            if ((dSizeTolX.HasValue == true)) {
                                data.SizeTolX = dSizeTolX.Value;
                            }
                            if ((dSizeTolY.HasValue == true)) {
                                data.SizeTolY = dSizeTolY.Value;
                            }
                            if ((bOpen.HasValue == true)) {
                                data.Open = bOpen.Value;
                            }
                            if ((dThickness.HasValue == true)) {
                                data.Thickness = dThickness.Value;
                            }
                            if ((dThicknessTol.HasValue == true)) {
                                data.ThicknessTol = dThicknessTol.Value;
                            }
                            if ((objColor.HasValue == true)) {
                                data.Color = objColor.Value;
                            }
                            if ((dOffsetX.HasValue == true)) {
                                data.OffsetX = dOffsetX.Value;
                            }
                            if ((dOffsetY.HasValue == true)) {
                                data.OffsetY = dOffsetY.Value;
                            }
                            if ((bCheckFiducialInnerCircle.HasValue == true)) {
                                data.CheckFiducialInnerCircle = bCheckFiducialInnerCircle.Value;
                            }
                            // CreateWithInitialData goes through GetChannel, which looks the
                            // channel up by the name "IFidShapeEllipse" for this session.
                            this.LoadData(this.GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    }
                    catch (System.Exception ex) {
                        // The log text names the session parameter, so this overload can be told
                        // apart from the obsolete one in the log.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse(bool? bFeatureIsBright,double? dWidth,double? dLength,double? dSizeTolX,dou" +
                                "ble? dSizeTolY,bool? bOpen,double? dThickness,double? dThicknessTol,System.Drawin" +
                                "g.Color? objColor,double? dOffsetX,double? dOffsetY,bool? bCheckFiducialInnerCircl" +
                                "e, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }
        
        /// <summary>
        /// Called by the serializer after the whole object graph is rebuilt. At that point the
        /// proxy has no live session, so it is attached to the special deserialization session
        /// first.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // Must run before the cache check below, because _session is read right after this
            // call.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the static non-server cache. This is the
            // same rule LoadData follows when it calls AddStaticNonServer.
            if ((this._session != null 
                        && this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry exist.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Asks the service to create an ellipse with its own defaults through Create(), with no
        /// initial data. Unlike the overloads that take values, this one opens no TransactionScope
        /// around the call.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeEllipse(Pr" +
            "oxyArch.Session session) if you are connecting to more than one adapter.")]
        public FidShapeEllipse() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse()");
            }
            // Same retry counter as in the other constructors, but with no transaction around it.
            int attempt = 0;
            while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    // The liveness check is the same as in the other remote calls.
                    if (((!SessionInstance.IsServiceAlive 
                                && (SessionInstance.IsInitializing == false)) 
                                == true)) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    }
                    else {
                        // Create() takes no arguments, so every property value comes from the
                        // service's reply through LoadData.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (System.Exception ex) {
                    // Non-communication errors are logged and rethrown, which ends construction
                    // with an exception.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Session-bound version of the parameterless constructor. It creates the object on the
        /// service with default values, and there is no TransactionScope.
        /// </summary>
        public FidShapeEllipse(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse()");
            }
            int attempt = 0;
            while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((!SessionInstance.IsServiceAlive 
                                && (SessionInstance.IsInitializing == false)) 
                                == true)) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    }
                    else {
                        // The returned data goes through LoadData like every other creation path,
                        // so the OID and cache registration happen here as well.
                        this.LoadData(this.GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (System.Exception ex) {
                    // The log text names this overload so it can be told apart from the obsolete
                    // one.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Wraps data that the caller already holds under a parent, without any service call.
        /// SetParent runs before LoadData, and the sub-object cache entry is added last, once both
        /// the parent and the OID are set.
        /// </summary>
        internal FidShapeEllipse(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // This is the only internal constructor that passes true as the second SetParent
            // argument. The other three pass false.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            // Registration uses the parent that was just set.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Like the data constructor, but it also stores an association id. OnUpdatedAssociation
        /// later sends that id to the service.
        /// </summary>
        internal FidShapeEllipse(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // Set after LoadData, so a LoadData that returns early for an already-loaded resource
            // object still leaves the association id stored.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds a proxy from a create notification instead of data. The base constructor receives
        /// the notification, and the fields start at their initializer values unless the
        /// notification carries an update.
        /// </summary>
        internal FidShapeEllipse(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            // The object type is set explicitly because LoadData, which normally sets it, is never
            // called on this path.
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeEllipse);
            // An optional update inside the notification is applied through the same per-property
            // switch used for later updates, so the fields reflect it before IsLoaded is set.
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded without any data load, so a later LoadData on a resource object
            // returns early.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates a placeholder proxy that holds only an association id. No data is loaded, so all
        /// properties report the field initializer defaults, and Color reports Color.Empty.
        /// </summary>
        internal FidShapeEllipse(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeEllipse);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point used by the base class with untyped data. Data of any other contract type,
        /// or null, fails the as cast and is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse localData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse;
            if ((localData != null)) {
                this.LoadData(localData);
            }
        }
        
        /// <summary>
        /// Copies a contract data object into this proxy under LockObject, so a concurrent load or
        /// another holder of the lock cannot interleave with it.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data) {
            lock (this.LockObject) {
                // A resource object is loaded only once. Later calls, including the one made by
                // Reload, return here without copying anything.
                if (((this.IsLoaded && this.IsResourceObject) == true)) {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading FidShapeEllipse with OID: {0}", data.OID_Long);
                // Cleared for the duration of the copy. If a step below throws, it stays false,
                // because it is set back to true only at the end.
                this.IsLoaded = false;
                // Negative OIDs are looked up in the session's MapOids. For example, data arriving
                // with OID -7 while MapOids maps -7 to 1042 is rewritten to 1042 before SetOid.
                // data is a reference type and is changed in place, so the caller sees the new OID
                // too. A negative OID that is not in the map is kept as it is.
                if (((data.OID_Long < 0) 
                            && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache call below, because that call uses OID_Long
                // as its key.
                this.SetOid(data.OID_Long);
                // The base class loads its own share of the data before this class copies the
                // ellipse-specific members.
                base.LoadData(data);
                // The object is added to the newly-created cache before the fields are copied, so
                // the cache can hold this proxy while the fields still hold their old values.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // Copying straight into the fields skips the setters, so loading makes no service
                // call and records nothing with the rollback manager.
                this._fieldFeatureIsBright = data.FeatureIsBright;
                this._fieldWidth = data.Width;
                this._fieldLength = data.Length;
                this._fieldSizeTolX = data.SizeTolX;
                this._fieldSizeTolY = data.SizeTolY;
                this._fieldOpen = data.Open;
                this._fieldThickness = data.Thickness;
                this._fieldThicknessTol = data.ThicknessTol;
                // Color is copied as a struct, like the other values, and replaces Color.Empty or
                // any earlier color.
                this._fieldColor = data.Color;
                this._fieldOffsetX = data.OffsetX;
                this._fieldOffsetY = data.OffsetY;
                this._fieldCheckFiducialInnerCircle = data.CheckFiducialInnerCircle;
                // Resource objects are also registered in the static non-server cache, the same
                // cache that OnDeserialization refills.
                if ((this.IsResourceObject == true)) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FidShapeEllipse);
                // The completion hook gets the same data object, which already carries the
                // remapped OID if one was applied.
                this.OnLoadDataComplete(data);
                // Set last, so IsLoaded is true only after every field, the type and the hook are
                // done.
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches current data from the service and reapplies it through LoadData. For a resource
        /// object that is already loaded, LoadData returns early, so the fetched values are not
        /// applied. No TransactionScope is used.
        /// </summary>
        public override void Reload() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse.Reload()");
            }
            int attempt = 0;
            while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((!SessionInstance.IsServiceAlive 
                                && (SessionInstance.IsInitializing == false)) 
                                == true)) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    }
                    else {
                        // The object is addressed by its own OID, its parent id and its server
                        // object id, the same triple every setter sends.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        // LoadData handles OID remapping and cache registration again, just as it
                        // does when the proxy is created.
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (System.Exception ex) {
                    // Only the unexpected exceptions reach this log; communication and socket
                    // errors are retried above.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Getter reads the local field only. The setter sends a changed value to the service, then
        /// records the old value for undo, then updates the field. The DefaultValue and Range
        /// attributes are metadata and are not checked or applied by this code.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specifies if lead is brighter than background (contrast)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool FeatureIsBright {
            get {
                return this._fieldFeatureIsBright;
            }
            set {
                // An equal value returns before any transaction or service call, so setting a
                // property to its current value costs nothing and leaves no undo record.
                if ((_fieldFeatureIsBright.Equals(value) == true)) {
                    return;
                }
                // Each changed value gets its own TransactionScope, committed after the loop, so
                // one property change forms one transaction on the session.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                // The service call comes first. If it throws, neither the rollback
                                // record nor the local field changes, and the proxy keeps its old
                                // value.
                                this.GetChannel().set_FeatureIsBright_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old value, still in the field at this point, is recorded
                                // under the property's id. IUndo.Undo later receives it as
                                // up.Value.
                                this.RollbackManager.Set(this._fieldFeatureIsBright, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_FeatureIsBright, this);
                                // The field is updated only after the service has accepted the
                                // value and the old value has been recorded.
                                this._fieldFeatureIsBright = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:bool FeatureIsBright: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Also reached when attempts run out without an exception, in which case the
                    // field keeps its old value.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Width, with range metadata 0 to 300 and default 0.3. The setter does not check the
        /// range, so a value such as 450 is sent to the service as given.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValueAttribute(0.3)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Width {
            get {
                return this._fieldWidth;
            }
            set {
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting NaN
                // over NaN, or -0.0 over 0.0, therefore returns here without a call.
                if ((_fieldWidth.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                // Same order as every setter: service first, then the rollback
                                // record, then the field.
                                this.GetChannel().set_Width_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                this.RollbackManager.Set(this._fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Width, this);
                                this._fieldWidth = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double Width: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Length, with range metadata 0 to 300 and default 1.6. It follows the same change-only,
        /// service-first setter flow as Width.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValueAttribute(1.6)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Length")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Length {
            get {
                return this._fieldLength;
            }
            set {
                // A value equal to the current length skips the transaction entirely.
                if ((_fieldLength.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_Length_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old length is recorded under FidShapeEllipse_Length, the id
                                // that Undo switches on to restore it.
                                this.RollbackManager.Set(this._fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Length, this);
                                this._fieldLength = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// X size tolerance, with range metadata 0 to 100 and default 0.2. Nothing here ties it to
        /// SizeTolY.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(0.2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SizeTolX")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolX {
            get {
                return this._fieldSizeTolX;
            }
            set {
                if ((_fieldSizeTolX.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_SizeTolX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // Recording happens only after set_SizeTolX_Long returns without
                                // throwing.
                                this.RollbackManager.Set(this._fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolX, this);
                                this._fieldSizeTolX = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double SizeTolX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Y size tolerance, with range metadata 0 to 100 and default 0.05.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(0.05)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SizeTolY")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeTolY {
            get {
                return this._fieldSizeTolY;
            }
            set {
                if ((_fieldSizeTolY.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_SizeTolY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old Y tolerance is recorded under its own property id,
                                // separately from the X tolerance.
                                this.RollbackManager.Set(this._fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolY, this);
                                this._fieldSizeTolY = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double SizeTolY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Open, with default false. It is a plain flag sent to the service; Thickness and
        /// ThicknessTol are stored and sent whatever its value.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Open or closed")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Open {
            get {
                return this._fieldOpen;
            }
            set {
                if ((_fieldOpen.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_Open_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The bool is recorded as it stands, and Undo casts it back with
                                // (bool).
                                this.RollbackManager.Set(this._fieldOpen, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Open, this);
                                this._fieldOpen = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:bool Open: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Thickness, with range metadata 0 to 100 and default 0.1. The setter accepts it whether
        /// Open is true or false.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(0.1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness of the feature if open")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Thickness {
            get {
                return this._fieldThickness;
            }
            set {
                if ((_fieldThickness.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_Thickness_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old thickness is recorded under FidShapeEllipse_Thickness.
                                this.RollbackManager.Set(this._fieldThickness, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Thickness, this);
                                this._fieldThickness = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double Thickness: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Thickness tolerance, with range metadata 0 to 100 and default 0.01.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(0.01)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness tolerance")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ThicknessTol {
            get {
                return this._fieldThicknessTol;
            }
            set {
                if ((_fieldThicknessTol.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_ThicknessTol_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old tolerance is recorded for undo only after the service
                                // call succeeds.
                                this.RollbackManager.Set(this._fieldThicknessTol, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_ThicknessTol, this);
                                this._fieldThicknessTol = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double ThicknessTol: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Color, held as a System.Drawing.Color struct. Its DefaultValue(null) cannot match the
        /// field, which starts as Color.Empty.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object\'s color")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color {
            get {
                return this._fieldColor;
            }
            set {
                // Color.Equals compares the name and known-color state as well as the ARGB value.
                // Color.Red and Color.FromArgb(255, 0, 0) therefore count as different, and that
                // assignment still reaches the service.
                if ((_fieldColor.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                // The whole struct is sent, and the old struct is recorded right
                                // after the call succeeds.
                                this.GetChannel().set_Color_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                this.RollbackManager.Set(this._fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Color, this);
                                this._fieldColor = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:System.Drawing.Color Color: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// X offset, with range metadata -100 to 100 and default 0. This is the only pair of
        /// properties whose range allows negative values.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("OffsetX")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX {
            get {
                return this._fieldOffsetX;
            }
            set {
                if ((_fieldOffsetX.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_OffsetX_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old X offset is recorded under FidShapeEllipse_OffsetX for
                                // undo.
                                this.RollbackManager.Set(this._fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetX, this);
                                this._fieldOffsetX = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Y offset, with the same range and default as OffsetX.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-100, 100)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("OffsetY")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY {
            get {
                return this._fieldOffsetY;
            }
            set {
                if ((_fieldOffsetY.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_OffsetY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old Y offset is recorded under FidShapeEllipse_OffsetY for
                                // undo.
                                this.RollbackManager.Set(this._fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetY, this);
                                this._fieldOffsetY = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Flag for also measuring the inner contour, with default false. It follows the same
        /// setter flow as the other bool properties.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("When set to true additional to the outline contour, the inner contour of a fiducial" +
            " will also be measured. Supported only in conjuction with SIPLACE Vision 4.1")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool CheckFiducialInnerCircle {
            get {
                return this._fieldCheckFiducialInnerCircle;
            }
            set {
                if ((_fieldCheckFiducialInnerCircle.Equals(value) == true)) {
                    return;
                }
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false)) 
                                        == true)) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                            }
                            else {
                                this.GetChannel().set_CheckFiducialInnerCircle_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The old flag is recorded under
                                // FidShapeEllipse_CheckFiducialInnerCircle.
                                this.RollbackManager.Set(this._fieldCheckFiducialInnerCircle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle, this);
                                this._fieldCheckFiducialInnerCircle = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse:bool CheckFiducialInnerCircle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Sends the stored association id to the service once the base class reports that the
        /// association changed. It uses the usual retry loop and no TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse.OnUpdatedAssociation()");
            }
            int attempt = 0;
            while ((attempt < SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if (((!SessionInstance.IsServiceAlive 
                                && (SessionInstance.IsInitializing == false)) 
                                == true)) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempt);
                    }
                    else {
                        // _aid is converted to int for the call. Only the two internal
                        // constructors that take an AssociationId set it here; otherwise it keeps
                        // the value the base class gives it.
                        this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(this._aid)));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// The channel is looked up on every call by the name "IFidShapeEllipse" and the current
        /// session. Each remote operation therefore uses the channel of the session it is bound to
        /// at that moment, including after OnDeserialization changes the session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeEllipse GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeEllipse>("IFidShapeEllipse", this.SessionInstance);
        }
        
        /// <summary>
        /// Gives callers through IProxy the same channel object that the proxy's own calls use.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }

        /// <summary>
        /// Create notifications are passed straight to the custom hook; this class adds no handling
        /// of its own.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The hook's result is returned unchanged, so this class makes no decision about deleted
        /// sub-objects.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies server-side changes packet by packet, in packet order. A later packet for the
        /// same property overwrites an earlier one within the same notification.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                // Each packet's version travels with its value into SetVersionAndUpdate. The field
                // is passed by ref so the base method can write it in place.
                int version = packet.Version;
                // The integer id is cast to PropertyId. An id that matches none of the twelve
                // cases falls through to the custom hook rather than being dropped.
                switch (((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_FeatureIsBright:
                        // (bool)packet.NewValue is an unboxing cast, so NewValue must hold a boxed
                        // bool. Any other boxed type throws InvalidCastException and stops the
                        // remaining packets.
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_FeatureIsBright, version, ref _fieldFeatureIsBright, ((bool)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Width:
                        // (double) unboxing needs an exact boxed double. A boxed int 1 or a boxed
                        // float 1.0f would throw InvalidCastException rather than convert.
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Width, version, ref _fieldWidth, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Length:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Length, version, ref _fieldLength, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolX:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolX, version, ref _fieldSizeTolX, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolY:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolY, version, ref _fieldSizeTolY, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Open:
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Open, version, ref _fieldOpen, ((bool)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Thickness:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Thickness, version, ref _fieldThickness, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_ThicknessTol:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_ThicknessTol, version, ref _fieldThicknessTol, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Color:
                        // Color arrives in the packet's separate ColorValue member rather than
                        // NewValue, and it is written straight to the field without going through
                        // SetVersionAndUpdate or using version.
                        _fieldColor = packet.ColorValue;
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetX:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetX, version, ref _fieldOffsetX, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetY:
                        this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetY, version, ref _fieldOffsetY, ((double)(packet.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle:
                        this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle, version, ref _fieldCheckFiducialInnerCircle, ((bool)(packet.NewValue)));
                        break;
                    // Packets for ids not handled here go to OnCustomProcessUpdateNotification one
                    // at a time.
                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Widens the int OID to long and calls the long overload, so both overloads give the same
        /// result for the same number.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Logged wrapper around InternalFindObject. It returns this proxy when the OID is its own
        /// and otherwise whatever the hook finds, which may be null.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objWork = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try {
                // Any exception is logged and rethrown. The finally block still runs and, since
                // objWork is still null, logs "did not find" after the error entry.
                objWork = this.InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Logs at the default level either way, so every lookup leaves a found or
                // not-found entry, even with debug logging off.
                if ((objWork != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}].FindObject({0}) found object type: {1}", nOid, objWork.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return objWork;
        }

        /// <summary>
        /// Int overload that widens to long, the same as FindObject(int).
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Deep variant of FindObject. It matches its own OID first and then asks
        /// OnInternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objWork = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try {
                // Exceptions are logged here and also in InternalFindObjectDeep, so one failure
                // produces two error entries.
                objWork = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((objWork != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objWork.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return objWork;
        }
        
        /// <summary>
        /// Collects server objects below this proxy into the caller's dictionary. The dictionary is
        /// filled in place and nothing is returned.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The null check runs before logging and the try block, so a null dictionary throws
            // without any log entry. This also prevents the finally block from reading Count on
            // null.
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Reports the total count in the dictionary, which includes any entries the caller
                // had already added before this call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Fills childObjects with this proxy followed by whatever the sub-object hook adds. A null
        /// list is rejected before any work.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Int overload that widens to long.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Logged wrapper around InternalFindServerObject. Unlike FindObject, there is no
        /// self-match, so the result comes only from the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objWork = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try {
                objWork = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((objWork != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objWork.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return objWork;
        }
        
        /// <summary>
        /// Int overload that widens to long.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Returns true when the OID is this proxy's own or when the hook finds it further down. It
        /// is false by default, so after an exception the finally block logs false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool isReferenced = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FidShapeEllipse[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try {
                isReferenced = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Logged at the default level on every call, including after a rethrown exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, this.OID_Long);
            }
            return isReferenced;
        }
        
        /// <summary>
        /// Restores one recorded property value. Only operation[0] is read, so each undo operation
        /// is expected to carry a single property entry. Only the local field changes; no service
        /// call is made.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Indexes element 0 without checking how many entries the operation has.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty up = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = up.Id;
            // Holds the value that the setter recorded before the change. It is boxed, so each
            // case casts it back to the field's exact type.
            object origValue = up.Value;
            switch (id) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_FeatureIsBright:
                    // Logs the current value next to the value being restored. For example, after
                    // Width went from 0.3 to 0.5, Undo logs 0.5 and 0.3 and then puts 0.3 back.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldFeatureIsBright.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    // The current value is kept in a temporary so that the swap can write the old
                    // value over the field.
                    bool bFeatureIsBrightTemp = _fieldFeatureIsBright;
                    // (bool) unboxing needs the recorded object to be a boxed bool, which is what
                    // the setter recorded from _fieldFeatureIsBright.
                    _fieldFeatureIsBright = (bool)origValue;
                    origValue = bFeatureIsBrightTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Width:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldWidth + "] Orig Value = [" + origValue + "].", "Undo");
                    double dWidthTemp = _fieldWidth;
                    // (double) unboxing matches the double the Width setter recorded. A value of
                    // any other boxed type would throw InvalidCastException.
                    _fieldWidth = (double)origValue;
                    origValue = dWidthTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Length:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldLength + "] Orig Value = [" + origValue + "].", "Undo");
                    double dLengthTemp = _fieldLength;
                    _fieldLength = (double)origValue;
                    origValue = dLengthTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolX:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldSizeTolX + "] Orig Value = [" + origValue + "].", "Undo");
                    double dSizeTolXTemp = _fieldSizeTolX;
                    _fieldSizeTolX = (double)origValue;
                    origValue = dSizeTolXTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_SizeTolY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldSizeTolY + "] Orig Value = [" + origValue + "].", "Undo");
                    double dSizeTolYTemp = _fieldSizeTolY;
                    _fieldSizeTolY = (double)origValue;
                    origValue = dSizeTolYTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Open:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldOpen.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    bool bOpenTemp = _fieldOpen;
                    _fieldOpen = (bool)origValue;
                    origValue = bOpenTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Thickness:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldThickness + "] Orig Value = [" + origValue + "].", "Undo");
                    double dThicknessTemp = _fieldThickness;
                    _fieldThickness = (double)origValue;
                    origValue = dThicknessTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_ThicknessTol:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldThicknessTol + "] Orig Value = [" + origValue + "].", "Undo");
                    double dThicknessTolTemp = _fieldThicknessTol;
                    _fieldThicknessTol = (double)origValue;
                    origValue = dThicknessTolTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_Color:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldColor + "] Orig Value = [" + origValue + "].", "Undo");
                    System.Drawing.Color objColorTemp = _fieldColor;
                    // Unboxes the recorded Color struct that the setter recorded. The restored
                    // color keeps its name and known-color state, not just the ARGB value.
                    _fieldColor = (System.Drawing.Color)origValue;
                    origValue = objColorTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetX:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldOffsetX + "] Orig Value = [" + origValue + "].", "Undo");
                    double dOffsetXTemp = _fieldOffsetX;
                    _fieldOffsetX = (double)origValue;
                    origValue = dOffsetXTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_OffsetY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldOffsetY + "] Orig Value = [" + origValue + "].", "Undo");
                    double dOffsetYTemp = _fieldOffsetY;
                    _fieldOffsetY = (double)origValue;
                    origValue = dOffsetYTemp;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FidShapeEllipse_CheckFiducialInnerCircle:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" +
                            _fieldCheckFiducialInnerCircle.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    bool bCheckFiducialInnerCircleTemp = _fieldCheckFiducialInnerCircle;
                    _fieldCheckFiducialInnerCircle = (bool)origValue;
                    origValue = bCheckFiducialInnerCircleTemp;
                    break;
                // Ids that belong to none of the twelve properties go to OnCustomUndo, which
                // receives the recorded value.
                default:
                    origValue = this.OnCustomUndo(id, origValue);
                    break;
            }
        }
        
        /// <summary>
        /// Int overload that widens to long.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return this.InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Checks this proxy's own OID first, and only then asks OnInternalFindObject to search
        /// further down.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                // If the OID matches, this proxy is returned at once and the hook is never called.
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                return this.OnInternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Same self-check as InternalFindObject, followed by the deep hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// No self-check: the lookup goes straight to OnInternalFindServerObject, so even a server
        /// object id equal to this proxy's OID is not answered here.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Passes the search one level deeper before calling the hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // Only the local copy is incremented. A caller passing 2 makes the hook see 3,
                // while the caller's own variable stays 2 because the int is passed by value.
                nHierarchyLevel++;
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Collects this proxy and its sub-objects into the caller's list.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                // This proxy is added before the hook runs, so it always comes first among the
                // entries added by this call, ahead of anything the hook adds.
                childObjects.Add(this);
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// A proxy counts as referenced for its own OID. Any other OID is passed to
        /// OnInternalIsReferencedInHierarchy, and its result is returned unchanged.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                else {
                    return this.OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FidShapeEllipse.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
    #pragma warning restore 1591
}
